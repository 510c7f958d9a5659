using System;

namespace Print
{
    /// <summary>
    /// Definition of a print job to be send to PrinterAgent
    /// </summary>
    [Serializable]
    public class PrintJobUnit
    {
        public string OrderItemID { get; set; }
        public string NormalFileName { get; set; }
        public string NormalFilePath { get; set; }
        public string NormalHttpFilePath { get; set; }
        public string SilverFileName { get; set; }
        public string SilverFilePath { get; set; }
    }

    /// <summary>
    /// Definition of print job's state
    /// </summary>
    public enum PrintJobState
    {
        /// <summary>
        /// Done comes before Printing here, unlike in OrderState.
        /// </summary>
        New=0, 
        Done, 
        Printing, 
        Error
    }

    /// <summary>
    /// Definition of a print job request
    /// </summary>
    [Serializable]
    public class PrintJob
    {
        public string ID { get; set; }
        public string OrderID { get; set; }
        /// <summary>
        /// FileNames and FilePaths join these units in array order with "+".
        /// </summary>
        public PrintJobUnit[] JobUnits { get; set; }
        public int Quantity { get; set; }
        public PrintSize PrintSize { get; set; }
        public PrintMode PrintMode { get; set; }
        public PrintJobState State { get; set; }
        /// <summary>
        /// Clone(PrintJob) requires this to be set.
        /// </summary>
        public Printer AssignedPrinter { get; set; }
        public string SourceIPAddress { get; set; }
        public bool IsManual { get; set; }
        public string ErrorMessage { get; set; }
    }

}
