namespace BusinessEntity.Models.UI
{
    /// <summary>
    /// One inventory row, typed in on the single page or read from a spreadsheet. Columns the
    /// import does not know land in AdditionalFields, keyed by their header text.
    /// </summary>
    public class InventoryItem
    {
        public string ItemCode { get; set; } = string.Empty;
        public string ItemName { get; set; } = string.Empty;
        public string BatchNumber { get; set; } = string.Empty;
        public string ManufacturingDate { get; set; } = string.Empty;
        public string ExpiryDate { get; set; } = string.Empty;
        public string Manufacturer { get; set; } = string.Empty;
        public string Quantity { get; set; } = string.Empty;
        public string UnitOfMeasure { get; set; } = string.Empty;
        public string NdcNumber { get; set; } = string.Empty;
        public string CASNumber { get; set; } = string.Empty;
        public string ColorCode { get; set; } = string.Empty;
        public string Color { get; set; } = string.Empty;
        public string Size { get; set; } = string.Empty;
        public string MRP { get; set; } = string.Empty;
        public string OurPrice { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public int Copies { get; set; } = 1;
        public Dictionary<string, string> AdditionalFields { get; set; } = new Dictionary<string, string>();
    }
}
