/*
 * Turns a print job into TSPL label commands and sends them as raw text to a printer the user
 * picks. Print goes in order: choose a printer, build the commands, show them in a preview dialog,
 * and send only if the preview returns OK. Cancelling either dialog returns false without
 * printing. BuildCommands converts the millimetre offsets to dots once and appends one label block
 * per page.
 */
using System.Text;
using BusinessEntity.Enums;
using BusinessEntity.Models.UI;
using Utility.Helpers;

namespace BarcodeAppUI.Printing
{
    internal sealed class TsplPrintStrategy : IPrintStrategy
    {
        /// <summary>
        /// Page pixel sizes are treated as dots at this resolution, so they are used directly as
        /// positions and widths.
        /// </summary>
        private const int LabelDpi = 203;
        private const int LabelMargin = 10;

        public bool Print(IWin32Window owner, PrintJobContext context)
        {
            if (!PrinterPicker.TrySelectPrinter(owner, out string printerName))
                return false;

            string commands = this.BuildCommands(context);
            using var previewForm = new RawCommandPreviewForm("TSPL Command Preview", commands);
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

            foreach (var page in context.Pages)
                this.AppendLabel(sb, page, offsetXDots, offsetYDots, context.Copies);

            return sb.ToString();
        }

        private void AppendLabel(StringBuilder sb, PrintPage page, int offsetX, int offsetY, int copies)
        {
            // A 406-pixel-wide page gives 406 / 203 * 25.4 = 50.8 mm; Invariant formatting keeps
            // the decimal point whatever the current culture is.
            var widthMm = page.PixelWidth / (double)LabelDpi * 25.4;
            var heightMm = page.PixelHeight / (double)LabelDpi * 25.4;

            sb.Append(FormattableString.Invariant($"SIZE {widthMm:0.0} mm,{heightMm:0.0} mm\n"));
            sb.Append("GAP 2 mm,0 mm\n");
            sb.Append("DIRECTION 1\n");
            sb.Append("CLS\n");

            int x = offsetX + LabelMargin;
            int y = offsetY + LabelMargin;

            if (page.ContentKind == PrintContentKind.Barcode && page.Symbology == BarcodeSymbology.DataMatrix)
            {
                // The symbol is square and never smaller than 40 dots; a 50-pixel-high page gives
                // Max(40, 30) = 40.
                int size = Math.Max(40, page.PixelHeight - 20);
                sb.Append($"DMATRIX {x},{y},{size},{size},\"{this.Escape(page.EncodedValue)}\"\n");
                y += size;
            }
            else if (page.ContentKind == PrintContentKind.Barcode && page.Symbology == BarcodeSymbology.Pdf417)
            {
                int height = Math.Max(40, page.PixelHeight - 20);
                sb.Append($"PDF417 {x},{y},{page.PixelWidth - 20},{height},0,\"{this.Escape(page.EncodedValue)}\"\n");
                y += height;
            }
            else if (page.ContentKind == PrintContentKind.Barcode)
            {
                int bodyHeight = Math.Max(40, page.PixelHeight - 20);
                sb.Append($"BARCODE {x},{y},\"{this.MapBarcodeType(page.Symbology)}\",{bodyHeight},1,0,2,2,\"{this.Escape(page.EncodedValue)}\"\n");
                y += bodyHeight + 20;
            }
            else
            {
                // Module size scales with width and is kept between 3 and 10: 600 px gives 4, 300
                // px gives 2 raised to 3, and 2000 px gives 13 lowered to 10.
                int cellWidth = Math.Clamp(page.PixelWidth / 150, 3, 10);
                sb.Append($"QRCODE {x},{y},M,{cellWidth},A,0,\"{this.Escape(page.EncodedValue)}\"\n");
                y += page.PixelHeight;
            }

            int textY = y;
            foreach (string line in page.SummaryLines)
            {
                sb.Append($"TEXT {x},{textY},\"3\",0,1,1,\"{this.Escape(line)}\"\n");
                textY += 24;
            }

            // Copies are requested here once per label rather than by repeating the label's
            // commands.
            sb.Append($"PRINT 1,{copies}\n");
        }

        private string MapBarcodeType(BarcodeSymbology symbology)
        {
            return symbology switch
            {
                BarcodeSymbology.Code128 => "128",
                BarcodeSymbology.Code39 => "39",
                BarcodeSymbology.Code93 => "93",
                BarcodeSymbology.Ean13 => "EAN13",
                BarcodeSymbology.Ean8 => "EAN8",
                BarcodeSymbology.UpcA => "UPCA",
                BarcodeSymbology.UpcE => "UPCE",
                BarcodeSymbology.Itf => "ITF25",
                _ => "128"
            };
        }

        private string Escape(string value)
        {
            // Values sit inside double-quoted command arguments, so each double quote is swapped
            // for a single quote to keep the argument closed.
            return value.Replace("\"", "'");
        }

        /// <summary>
        /// For example, a 5 mm offset becomes Round(5 / 25.4 * 203) = 40 dots.
        /// </summary>
        private static int MmToDots(float mm) => (int)Math.Round(mm / 25.4f * LabelDpi);
    }
}
