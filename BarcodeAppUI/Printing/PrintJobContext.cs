using BusinessEntity.Models.UI;

namespace BarcodeAppUI.Printing
{
    /// <summary>
    /// One print job: its pages in order, how often the printer repeats them and where the label
    /// starts on the media.
    /// </summary>
    internal sealed class PrintJobContext
    {
        public List<PrintPage> Pages { get; set; } = new List<PrintPage>();
        public string DocumentName { get; set; } = string.Empty;
        public int Copies { get; set; } = 1;
        public float OffsetXMm { get; set; }
        public float OffsetYMm { get; set; }
    }
}
