using BusinessEntity.Enums;
using BusinessEntity.Models.UI;

namespace Utility.Constants
{
    /// <summary>
    /// Label sizes offered on both pages; the forms fall back to the fourth one.
    /// </summary>
    public static class LabelSizePresets
    {
        public static readonly List<LabelSizePreset> All = new List<LabelSizePreset>
        {
            new LabelSizePreset { Name = "Small (38 x 25 mm)", BarcodeWidth = 300, BarcodeHeight = 100, QRCodeSize = 150 },
            new LabelSizePreset { Name = "Medium (50 x 25 mm)", BarcodeWidth = 400, BarcodeHeight = 120, QRCodeSize = 200 },
            new LabelSizePreset { Name = "Large (75 x 50 mm)", BarcodeWidth = 600, BarcodeHeight = 200, QRCodeSize = 300 },
            new LabelSizePreset { Name = "Standard (100 x 50 mm)", BarcodeWidth = 800, BarcodeHeight = 250, QRCodeSize = 400 },
            new LabelSizePreset { Name = "Extra Large (100 x 75 mm)", BarcodeWidth = 800, BarcodeHeight = 300, QRCodeSize = 500 }
        };
    }

    /// <summary>
    /// One item field that can go into a QR code or beneath a label.
    /// </summary>
    public class SummaryFieldOption
    {
        public string Key { get; }
        public string DisplayName { get; }
        public Func<InventoryItem, string> ValueSelector { get; }

        public SummaryFieldOption(string key, string displayName, Func<InventoryItem, string> valueSelector)
        {
            Key = key;
            DisplayName = displayName;
            ValueSelector = valueSelector;
        }
    }

    /// <summary>
    /// The summary fields in their print order. "ADDITIONAL" is not here: callers treat it as the
    /// spreadsheet's extra columns.
    /// </summary>
    public static class SummaryFieldCatalog
    {
        private static readonly string[] PharmaKeys = { "BATCH", "NDC", "CAS", "MFGDATE", "EXPDATE" };
        private static readonly string[] TextileKeys = { "COLORCODE", "COLOR", "SIZE", "MRP", "OURPRICE" };

        public static readonly List<SummaryFieldOption> All = new List<SummaryFieldOption>
        {
            new SummaryFieldOption("CODE", "Item Code", i => i.ItemCode),
            new SummaryFieldOption("NAME", "Item Name", i => i.ItemName),
            new SummaryFieldOption("BATCH", "Batch Number", i => i.BatchNumber),
            new SummaryFieldOption("NDC", "NDC Number", i => i.NdcNumber),
            new SummaryFieldOption("CAS", "CAS Number", i => i.CASNumber),
            new SummaryFieldOption("MFGDATE", "Manufacturing Date", i => i.ManufacturingDate),
            new SummaryFieldOption("EXPDATE", "Expiry Date", i => i.ExpiryDate),
            new SummaryFieldOption("MANUFACTURER", "Manufacturer", i => i.Manufacturer),
            new SummaryFieldOption("QTY", "Quantity", i => i.Quantity),
            new SummaryFieldOption("UOM", "Unit of Measure", i => i.UnitOfMeasure),
            new SummaryFieldOption("COLORCODE", "Color Code", i => i.ColorCode),
            new SummaryFieldOption("COLOR", "Color", i => i.Color),
            new SummaryFieldOption("SIZE", "Size", i => i.Size),
            new SummaryFieldOption("MRP", "MRP", i => i.MRP),
            new SummaryFieldOption("OURPRICE", "Our Price", i => i.OurPrice),
            new SummaryFieldOption("DESCRIPTION", "Description", i => i.Description)
        };

        /// <summary>
        /// The common fields plus the domain's own: Pharma shows NDC and FMCG CAS, as the main
        /// window labels the shared box.
        /// </summary>
        public static List<SummaryFieldOption> ForDomain(IndustryDomain domain)
        {
            return All.Where(o =>
                (!PharmaKeys.Contains(o.Key) && !TextileKeys.Contains(o.Key))
                || (domain == IndustryDomain.Pharma && PharmaKeys.Contains(o.Key) && o.Key != "CAS")
                || (domain == IndustryDomain.FMCG && PharmaKeys.Contains(o.Key) && o.Key != "NDC")
                || (domain == IndustryDomain.Textiles && TextileKeys.Contains(o.Key))).ToList();
        }
    }
}
