/*
 * Builds ZPL label commands for a print job and sends them as raw text to a printer the user
 * picks, after a printer choice and a preview confirmation; cancelling either returns false.
 * BuildCommands repeats the whole page sequence once per copy, so copies come out as complete sets
 * in page order. Each page becomes one label framed by ^XA and ^XZ. Its width and length come from
 * the page's pixel size, and its barcode or QR code is placed above its summary text.
 */
using System.Text;
using BusinessEntity.Enums;
using BusinessEntity.Models.UI;
using Utility.Helpers;

namespace BarcodeAppUI.Printing
{
    internal sealed class ZplPrintStrategy : IPrintStrategy
    {
        private const int LabelDpi = 203;
        private const int LabelMargin = 10;

        public bool Print(IWin32Window owner, PrintJobContext context)
        {
            if (!PrinterPicker.TrySelectPrinter(owner, out string printerName))
                return false;

            string commands = this.BuildCommands(context);
            using var previewForm = new RawCommandPreviewForm("ZPL Command Preview", commands);
            if (previewForm.ShowDialog(owner) != DialogResult.OK)
                return false;

            RawPrinterHelper.SendTextToPrinter(printerName, commands, context.DocumentName);
            return true;
        }

        private string BuildCommands(PrintJobContext context)
        {
            int offsetXDots = MmToDots(context.OffsetXMm);
            int offsetYDots = MmToDots(context.OffsetYMm);
            var sb = new StringBuilder();

            // With Copies of 2 and pages A and B, the output order is A, B, A, B; zero or negative
            // Copies produces empty command text.
            for (int copy = 0; copy < context.Copies; copy++)
            {
                foreach (var page in context.Pages)
                    this.AppendLabel(sb, page, offsetXDots, offsetYDots);
            }

            return sb.ToString();
        }

        private void AppendLabel(StringBuilder sb, PrintPage page, int offsetX, int offsetY)
        {
            int x = offsetX + LabelMargin;
            int y = offsetY + LabelMargin;

            sb.Append("^XA\n");
            // Page pixel sizes are used directly as dot counts for print width and label length.
            sb.Append($"^PW{page.PixelWidth}\n");
            sb.Append($"^LL{page.PixelHeight}\n");

            if (page.ContentKind == PrintContentKind.Barcode)
            {
                // Barcodes are at least 40 dots tall; a 100-pixel page gives 80.
                int bodyHeight = Math.Max(40, page.PixelHeight - 20);
                sb.Append($"^FO{x},{y}\n");
                sb.Append("^BY2,3,0\n");
                // A linear command prefix is followed by height, interpretation line on, text
                // above off and check digit off; the 2D prefixes already carry their own
                // parameters.
                bool is2D = page.Symbology is BarcodeSymbology.DataMatrix or BarcodeSymbology.Pdf417;
                sb.Append($"{this.MapBarcodeCommand(page.Symbology)}{(is2D ? "" : $",{bodyHeight},Y,N,N")}\n");
                sb.Append($"^FD{this.EscapeFieldData(page.EncodedValue)}^FS\n");
                y += bodyHeight + 20;
            }
            else
            {
                // Module size is width / 100, kept between 3 and 10: 500 px gives 5, and 200 px
                // gives 2 raised to 3.
                int cellWidth = Math.Clamp(page.PixelWidth / 100, 3, 10);
                sb.Append($"^FO{x},{y}\n");
                sb.Append($"^BQN,2,{cellWidth}\n");
                sb.Append($"^FDQA,{this.EscapeFieldData(page.EncodedValue)}^FS\n");
                y += page.PixelHeight;
            }

            int textY = y;
            foreach (string line in page.SummaryLines)
            {
                sb.Append($"^FO{x},{textY}\n");
                sb.Append("^A0N,20,20\n");
                // Summary lines are 20-dot text stacked 24 dots apart below the code.
                sb.Append($"^FD{this.EscapeFieldData(line)}^FS\n");
                textY += 24;
            }

            sb.Append("^XZ\n");
        }

        private string MapBarcodeCommand(BarcodeSymbology symbology)
        {
            // Unmapped symbologies fall back to the Code 128 command.
            return symbology switch
            {
                BarcodeSymbology.Code128 => "^BCN",
                BarcodeSymbology.Code39 => "^B3N,N",
                BarcodeSymbology.Code93 => "^BAN",
                BarcodeSymbology.Ean13 => "^BEN",
                BarcodeSymbology.Ean8 => "^B8N",
                BarcodeSymbology.UpcA => "^BUN",
                BarcodeSymbology.UpcE => "^B9N",
                BarcodeSymbology.Itf => "^B2N",
                BarcodeSymbology.DataMatrix => "^BXN,6,200",
                BarcodeSymbology.Pdf417 => "^B7N,6",
                _ => "^BCN"
            };
        }

        private string EscapeFieldData(string value)
        {
            // ^ and ~ start ZPL commands, so either one inside field data would be read as a
            // command; both become underscores.
            return value
                .Replace("^", "_")
                .Replace("~", "_");
        }

        private static int MmToDots(float mm) => (int)Math.Round(mm / 25.4f * LabelDpi);
    }
}
