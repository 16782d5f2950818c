using System.Drawing.Printing;

namespace BarcodeAppUI.Printing
{
    /// <summary>
    /// Prints through the system's print pipeline: one sheet per page, the image at its pixel size
    /// (100 pixels to the inch), its summary lines below it, moved by the offsets.
    /// </summary>
    internal sealed class PrintDocumentPrintStrategy : IPrintStrategy
    {
        private const float LineHeight = 16f;

        public bool Print(IWin32Window owner, PrintJobContext context)
        {
            if (!PrinterPicker.TrySelectPrinter(owner, out string printerName))
                return false;

            int pageIndex = 0;
            using var font = new Font("Arial", 8f);
            using var document = new PrintDocument { DocumentName = context.DocumentName };
            document.PrinterSettings.PrinterName = printerName;
            document.PrinterSettings.Copies = (short)Math.Max(1, context.Copies);
            document.PrintPage += (_, e) =>
            {
                var page = context.Pages[pageIndex];
                // Display units are hundredths of an inch, so millimetres are scaled by 100 / 25.4.
                float x = context.OffsetXMm * 100f / 25.4f;
                float y = context.OffsetYMm * 100f / 25.4f;
                using (var stream = new MemoryStream(page.ImageData))
                using (var image = Image.FromStream(stream))
                    e.Graphics.DrawImage(image, x, y, page.PixelWidth, page.PixelHeight);

                y += page.PixelHeight + 4;
                foreach (string line in page.SummaryLines)
                {
                    e.Graphics.DrawString(line, font, Brushes.Black, x, y);
                    y += LineHeight;
                }

                pageIndex++;
                e.HasMorePages = pageIndex < context.Pages.Count;
            };
            document.Print();
            return true;
        }
    }
}
