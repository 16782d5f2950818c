using BusinessEntity.Enums;

namespace BusinessEntity.Models.UI
{
    /// <summary>
    /// The code choices last used on the main window, saved with each action.
    /// </summary>
    public class CodeSettings
    {
        public IndustryDomain Domain { get; set; }
        public BarcodeType BarcodeType { get; set; }
        public BarcodeSymbology Symbology { get; set; }
        public OutputImageFormat ImageFormat { get; set; }
        public QRCodeMode QRCodeMode { get; set; }
        public bool IncludeLabel { get; set; }
        public string LabelSizeName { get; set; } = string.Empty;
        public PrintStrategyType PrintStrategy { get; set; }
        public decimal PrintOffsetX { get; set; }
        public decimal PrintOffsetY { get; set; }
        public int PrintCopies { get; set; }
    }

    /// <summary>
    /// One generate or print action, as kept in the local activity log.
    /// </summary>
    public class ActivityLogEntry : CodeSettings
    {
        public int Id { get; set; }
        public ActivityMode Mode { get; set; }
        public ActivityAction Action { get; set; }
        public string ItemCode { get; set; } = string.Empty;
        public string ItemName { get; set; } = string.Empty;
        public int ItemCount { get; set; }
        public string OutputDirectory { get; set; } = string.Empty;
        public string BatchFileName { get; set; } = string.Empty;
        public string BatchFilePath { get; set; } = string.Empty;
        public string ItemDetailsJson { get; set; } = string.Empty;
        public string Status { get; set; } = string.Empty;
        public string StatusComment { get; set; } = string.Empty;
        public string CreatedBy { get; set; } = string.Empty;
        public DateTime CreatedDate { get; set; }
    }
}
