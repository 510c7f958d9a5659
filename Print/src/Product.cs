namespace Print
{
    /// <summary>
    /// Definition of a printing product
    /// </summary>
    public class Product
    {
        public string SKU { get; set; }
        public string Name { get; set; }
        public string PrintSize { get; set; }
        public bool Active { get; set; }
    }
}
