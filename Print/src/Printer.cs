/*
 * Declares the enums that describe print sizes, types, modes and printer states, plus the Printer
 * class. Printer records a device, its connection details, its supported sizes and the order and
 * job it currently holds.
 */
using System;

namespace Print
{
    /// <summary>
    /// Definition of print size
    /// </summary>
    public enum PrintSize
    {
        /// <summary>
        /// Size names follow a pattern that Extension.Name decodes: a leading S, an X between width
        /// and height, and an underscore for a decimal point, so S6X10_5 reads as 6"X10.5".
        /// Unknown, Ticket and the A-series are named directly. Members after Unknown take implicit
        /// consecutive values, so inserting one shifts every later value.
        /// </summary>
        Unknown = 0, 
        Ticket,
        S2X6, 
        S3_5X5,
        S4X6, 
        S4X8,
        S5X7, 
        S5X8,
        S6X6, 
        S6X8,
        S6X9,
        S6X10,
        S8X8, 
        S8X10, 
        S8X10_2,
        S8X12,
        A1, 
        A2,
        A3,
        A4,
        A5,
        A6,
        S6X3_5,
        S6X4_5,
        S6X5,
        S6X5_5,
        S6X6_5,
        S6X7,
        S6X7_5,
        S6X8_5,
        S6X9_5,
        S6X10_5,
        S6X11,
        S6X11_5,
        S6X12,
        S6X12_5,
        S6X13,
        S6X13_5,
        S6X14,
        S6X14_5,
        S6X15,
        S6X15_5,
        S6X16,
        S6X16_5,
        S6X17,
        S6X17_5,
        S6X18,
        S6X18_5,
        S6X19,
        S6X19_5,
        S6X20,
        S6X20_5,
        S6X21,
        S6X21_5,
        S6X22,
        S6X22_5,
        S6X23,
        S6X23_5,
        S6X24,
        S6X24_5,
        S6X25,
        S6X25_5,
        S6X26,
        S6X26_5,
        S6X27,
        S6X27_5,
        S6X28,
        S6X28_5,
        S6X29,
        S6X29_5,
        S6X30,
        S6X30_5,
        S6X31,
        S6X31_5,
        S6X32,
        S6X32_5,
        S6X33,
        S6X33_5,
        S6X34,
        S6X34_5,
        S6X35,
        S6X35_5,
        S6X36,
    }

    /// <summary>
    /// Definition of print type
    /// </summary>
    public enum PrintType
    {
        Normal, 
        Template, 
        Multiple
    }

    /// <summary>
    /// Definition of print mode
    /// </summary>
    public enum PrintMode
    {
        Glossy = 0, 
        Matte
    }

    /// <summary>
    /// Definition of printer state
    /// </summary>
    public enum PrinterState
    {
        /// <summary>
        /// Ready is 0, so it is the State of a newly created Printer.
        /// </summary>
        Ready = 0, 
        Printing, 
        Busy, 
        Error
    }

    /// <summary>
    /// Definition of printer
    /// </summary>
    [Serializable]
    public class Printer
    {
        /// <summary>
        /// This array is static, so all Printer instances share one array rather than each device
        /// holding its own.
        /// </summary>
        public static string[] Productchoice = { "DP1500", "DP1510", "C8500", "C810H", "CS820", "CS820+", "DS820", "DS620", "DS810", "DS820TI", "CP820" };
        public string Type { get; set; }
        public string Serial { get; set; }
        public string Model { get; set; }
        public string USBPort { get; set; }
        public string DevicePath { get; set; }
        public string IPAddress { get; set; }
        public int RemainingRibbon { get; set; }
        /// <summary>
        /// SupportedSizes reads this array to build its space-separated list of short codes.
        /// </summary>
        public PrintSize[] Sizes { get; set; }
        public PrinterState State { get; set; }
        public string Status { get; set; }
        public string OrderID { get; set; }
        public string JobID { get; set; }
    }
}
