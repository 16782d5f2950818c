using BusinessEntity.Enums;

namespace BusinessEntity.Models.UI
{
    /// <summary>
    /// What to generate for one item. A null SelectedSummaryFieldKeys means every field.
    /// </summary>
    public class BarcodeRequest
    {
        public InventoryItem Item { get; set; } = new InventoryItem();
        public BarcodeType BarcodeType { get; set; }
        public BarcodeSymbology Symbology { get; set; }
        public OutputImageFormat ImageFormat { get; set; }
        public IndustryDomain Domain { get; set; }
        public bool IncludeLabel { get; set; }
        public QRCodeMode QRCodeMode { get; set; }
        public int BarcodeWidth { get; set; }
        public int BarcodeHeight { get; set; }
        public int QRCodeSize { get; set; }
        public HashSet<string>? SelectedSummaryFieldKeys { get; set; }
    }

    /// <summary>
    /// The images and encoded values of one item; the file paths are filled in when saved.
    /// </summary>
    public class BarcodeResult
    {
        public string ItemCode { get; set; } = string.Empty;
        public string ItemName { get; set; } = string.Empty;
        public BarcodeType GeneratedType { get; set; }
        public OutputImageFormat ImageFormat { get; set; }
        public byte[]? BarcodeImageData { get; set; }
        public string? BarcodeValue { get; set; }
        public byte[]? QRCodeImageData { get; set; }
        public string? QRCodeValue { get; set; }
        public string? BarcodeFilePath { get; set; }
        public string? QRCodeFilePath { get; set; }
        public bool IsSuccess { get; set; }
        public string? ErrorMessage { get; set; }
    }

    /// <summary>
    /// One printed label: the image at its pixel size, the value the printer encodes itself and
    /// the summary lines printed beneath it.
    /// </summary>
    public class PrintPage
    {
        public byte[] ImageData { get; set; } = Array.Empty<byte>();
        public int PixelWidth { get; set; }
        public int PixelHeight { get; set; }
        public PrintContentKind ContentKind { get; set; }
        public string EncodedValue { get; set; } = string.Empty;
        public BarcodeSymbology Symbology { get; set; }
        public IReadOnlyList<string> SummaryLines { get; set; } = Array.Empty<string>();
    }
}
