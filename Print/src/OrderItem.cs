/*
 * Holds one printable item of an order: its file locations, size, mode, type, price amount and
 * quantities.
 */
namespace Print
{
    /// <summary>
    /// Definition of order's item
    /// </summary>
    public class OrderItem
    {
        public string ID { get; set; }
        public string OrderID { get; set; }
        public string NormalFileName { get; set; }
        public string NormalFilePath { get; set; }

        public string SilverFileName { get; set; }
        public string SilverFilePath { get; set; }
        public string NormalHttpFilePath { get; set; }
        /// <summary>
        /// QuantityLeft subtracts CompletedQuantity and AssignedQuantity from TotalQuantity.
        /// Order.TotalQuantity and Order.CompletedQuantity sum the matching fields across all
        /// items.
        /// </summary>
        public int TotalQuantity { get; set; }
        public int CompletedQuantity { get; set; }
        public PrintSize PrintSize { get; set; }
        public PrintMode PrintMode { get; set; }
        public PrintType PrintType { get; set; }
        public float Amount { get; set; }
        public string SourceIPAddress { get; set; }
        public int AssignedQuantity { get; set; }
        public string ProductName { get; set; }
        public bool IsPrintInTicket { get; set; }
    }
}
