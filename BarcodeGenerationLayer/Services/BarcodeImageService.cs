/*
 * Renders a barcode image with ZXing, optionally with centred text lines beneath the bars, and
 * returns it as bytes via BitmapHelper. GenerateAsync chooses the encoded value from the item
 * (NDC, then CAS, then item code) and encodes it on a worker thread. When a label is wanted, it
 * first shrinks the bar height to leave room for the label lines, then AddLabel draws them. Label
 * text comes from the summary field catalog and additional fields, skips the field the barcode
 * already encodes, and is packed into width-limited lines. GenerateBatchAsync runs requests one
 * after another, storing null for failures.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading.Tasks;
using BusinessEntity.Enums;
using BusinessEntity.Interfaces.UI;
using BusinessEntity.Models.UI;
using Serilog;
using Utility.Constants;
using Utility.Helpers;
using ZXing;
using ZXing.Common;

namespace BarcodeGenerationLayer.Services
{
    public class BarcodeImageService : IBarcodeImageService
    {
        /// <summary>
        /// Every label line takes 14 pixels. Label height is 3 plus 14 per line, so three lines
        /// give 45.
        /// </summary>
        private const int LabelLineHeight     = 14;
        private const int LabelTopPadding     = 3;
        /// <summary>
        /// Used both as the ZXing MARGIN hint and as the amount subtracted from the barcode width
        /// when packing label text.
        /// </summary>
        private const int LabelHorizontalMargin = 10;
        private const string LabelFieldSeparator = "   ";

        /// <summary>
        /// A shared static font used both to measure and to draw, so the packed line widths match
        /// what is rendered.
        /// </summary>
        private static readonly Font LabelFont = new Font("Arial", 8, FontStyle.Regular, GraphicsUnit.Point);

        /// <summary>
        /// Lower bound on bar height when a label eats into the requested height.
        /// </summary>
        private const int MinBarsHeight = 40;

        private readonly ILogger _logger;

        public BarcodeImageService()
        {
            _logger = Log.ForContext<BarcodeImageService>();
        }

        public async Task<IEnumerable<byte[]>> GenerateBatchAsync(
            IEnumerable<BarcodeRequest> requests,
            IProgress<int>? progress = null)
        {
            var list    = requests.ToList();
            // One slot per request, in input order. A slot is null when that request failed.
            var results = new byte[list.Count][];
            for (int i = 0; i < list.Count; i++)
            {
                // Each request is awaited before the next starts, so the batch runs sequentially.
                try   { results[i] = await GenerateAsync(list[i]); }
                catch (Exception ex)
                {
                    _logger.Error(ex, "Batch barcode failed for {ItemCode}", list[i].Item.ItemCode);
                    results[i] = null!;
                }
                // Progress is a truncated percentage after each item. Three items report 33, 66,
                // 100. An empty list reports nothing.
                progress?.Report((int)((i + 1.0) / list.Count * 100));
            }
            return results;
        }

        public Task<byte[]> GenerateAsync(BarcodeRequest request)
        {
            // Value building, encoding and drawing run on the thread pool; exceptions surface when
            // the task is awaited.
            return Task.Run(() =>
            {
                string value = BuildBarcodeValue(request.Item);
                _logger.Debug("Barcode value: {Value}", value);

                var hints = new Dictionary<EncodeHintType, object>
                {
                    { EncodeHintType.MARGIN, LabelHorizontalMargin }
                };

                if (!request.IncludeLabel)
                {
                    // Pure bars only — no label
                    var matrix = new MultiFormatWriter().encode(
                        value,
                        MapToZXingFormat(request.Symbology),
                        request.BarcodeWidth,
                        request.BarcodeHeight,
                        hints);

                    _logger.Debug("Barcode BitMatrix: {W}x{H}", matrix.Width, matrix.Height);

                    using var bitmap = BitmapHelper.BitMatrixToBitmap(matrix);
                    return BitmapHelper.ToBytes(bitmap, request.ImageFormat);
                }

                // With label: reserve vertical space for the info lines beneath the bars
                var lines       = BuildLabelLines(value, request.Item, request.SelectedSummaryFieldKeys, request.BarcodeWidth);
                // The barcode value line plus two packed field lines make 3 lines, so 3 + 42 = 45
                // pixels.
                int labelHeight = LabelTopPadding + lines.Count * LabelLineHeight;

                // Keep the bars plus label within the requested height,
                // but never shrink the bars below the minimum height.
                int barsHeight = Math.Max(MinBarsHeight, request.BarcodeHeight - labelHeight);

                // With BarcodeHeight 100 and a 45-pixel label, bars get 55. With BarcodeHeight 60
                // the 15 is raised to 40, so the final image is 85 tall, above the request.
                var barcodeMatrix = new MultiFormatWriter().encode(
                    value,
                    MapToZXingFormat(request.Symbology),
                    request.BarcodeWidth,
                    barsHeight,
                    hints);

                _logger.Debug("Barcode BitMatrix: {W}x{H}", barcodeMatrix.Width, barcodeMatrix.Height);

                using var barcodeBitmap = BitmapHelper.BitMatrixToBitmap(barcodeMatrix);
                // The bars bitmap is disposed when the lambda returns, after AddLabel has copied
                // it onto the new canvas.
                return AddLabel(barcodeBitmap, lines, request.ImageFormat);
            });
        }

        private byte[] AddLabel(Bitmap barcodeBmp, List<string> lines, OutputImageFormat format)
        {
            int barcodeHeight = barcodeBmp.Height;
            // Uses the same formula as GenerateAsync; the two must agree or the label rows would
            // not fit the space reserved.
            int labelHeight   = LabelTopPadding + lines.Count * LabelLineHeight;

            // The canvas is as wide as the bars and tall enough for bars plus label.
            using var combined = new Bitmap(barcodeBmp.Width, barcodeHeight + labelHeight, PixelFormat.Format32bppArgb);
            using var g        = Graphics.FromImage(combined);

            // Fills the label area with white before drawing, since the new ARGB bitmap would
            // otherwise be transparent there.
            g.Clear(Color.White);
            g.DrawImage(barcodeBmp, 0, 0);

            // Each line is centred horizontally beneath the bars.
            float y = barcodeHeight + LabelTopPadding;
            foreach (var line in lines)
            {
                var size = g.MeasureString(line, LabelFont);
                // Centres each line under the bars. Clamping at 0 makes a line wider than the bars
                // start at the left edge and run off the right.
                float x  = Math.Max(0, (barcodeBmp.Width - size.Width) / 2f);
                g.DrawString(line, LabelFont, Brushes.Black, x, y);
                y += LabelLineHeight;
            }

            return BitmapHelper.ToBytes(combined, format);
        }

        /// <summary>
        /// Builds the label text: the barcode value first, then the values of
        /// the selected fields (excluding the one the barcode encodes), packed
        /// onto lines that fit within the barcode width.
        /// </summary>
        private static List<string> BuildLabelLines(
            string barcodeValue,
            InventoryItem item,
            HashSet<string>? selectedKeys,
            int barcodeWidth)
        {
            // The encoded value is always the first line, even when no fields are selected.
            var lines = new List<string> { barcodeValue };

            string barcodeSourceKey = GetBarcodeSourceFieldKey(item);

            var fieldTexts = new List<string>();
            foreach (var option in SummaryFieldCatalog.All)
            {
                if (option.Key == barcodeSourceKey) continue;
                // A null selection means every catalog field is included.
                if (selectedKeys != null && !selectedKeys.Contains(option.Key)) continue;

                var val = option.ValueSelector(item);
                if (!string.IsNullOrWhiteSpace(val))
                    fieldTexts.Add(FormatLabelLine(option.Key, val));
            }

            // The key "ADDITIONAL" turns on every additional field; otherwise an additional field
            // is included only if its own key is selected. Only values go on the label, not keys.
            bool includeAdditional = selectedKeys == null || selectedKeys.Contains("ADDITIONAL");
            foreach (var kv in item.AdditionalFields)
                if (includeAdditional || (selectedKeys != null && selectedKeys.Contains(kv.Key)))
                    if (!string.IsNullOrWhiteSpace(kv.Value))
                        fieldTexts.Add(kv.Value);

            // Available text width is the barcode width minus the margin, so a 300-pixel barcode
            // leaves 290.
            lines.AddRange(PackIntoLines(fieldTexts, barcodeWidth - LabelHorizontalMargin));
            return lines;
        }

        /// <summary>
        /// Groups fields onto lines. A new line starts as soon as adding the
        /// next field plus separator would exceed <paramref name="maxLineWidth"/>,
        /// so a field is never split across lines.
        /// </summary>
        private static List<string> PackIntoLines(List<string> fieldTexts, float maxLineWidth)
        {
            var lines = new List<string>();
            if (fieldTexts.Count == 0) return lines;

            // A 1×1 bitmap exists only to obtain a Graphics object for measuring text.
            using var tmp = new Bitmap(1, 1);
            using var tmpG = Graphics.FromImage(tmp);

            var current       = new List<string>();
            float currentWidth = 0;

            foreach (var text in fieldTexts)
            {
                float textWidth = tmpG.MeasureString(text, LabelFont).Width;
                // The separator is counted only when the line already holds a field.
                float sepWidth  = current.Count > 0 ? tmpG.MeasureString(LabelFieldSeparator, LabelFont).Width : 0;

                // Because a break needs a non-empty line, a single field wider than the limit
                // still gets its own line rather than being split or dropped.
                if (current.Count > 0 && currentWidth + sepWidth + textWidth > maxLineWidth)
                {
                    lines.Add(string.Join(LabelFieldSeparator, current));
                    current      = new List<string>();
                    currentWidth = 0;
                    // The field now starts a fresh line, so no separator width is added for it.
                    sepWidth     = 0;
                }

                current.Add(text);
                currentWidth += sepWidth + textWidth;
            }

            // Flushes the last partly filled line.
            if (current.Count > 0)
                lines.Add(string.Join(LabelFieldSeparator, current));

            return lines;
        }

        private static string FormatLabelLine(string fieldKey, string value)
        {
            // Only MRP and OURPRICE get a prefix and Indian currency formatting; other values pass
            // through unchanged.
            switch (fieldKey)
            {
                case "MRP":
                    return $"MRP Rs. {CurrencyFormatter.FormatIndianCurrency(value)}";
                case "OURPRICE":
                    return $"Our Price Rs. {CurrencyFormatter.FormatIndianCurrency(value)}";
                default:
                    return value;
            }
        }

        /// <summary>
        /// Which summary field the barcode itself encodes — NDC Number,
        /// falling back to CAS Number, then Item Code. Kept in sync with
        /// BuildBarcodeValue; also used to decide which line is skipped in
        /// the label text beneath the barcode.
        /// </summary>
        private static string GetBarcodeSourceFieldKey(InventoryItem item)
        {
            if (!string.IsNullOrWhiteSpace(item.NdcNumber)) return "NDC";
            if (!string.IsNullOrWhiteSpace(item.CASNumber)) return "CAS";
            return "CODE";
        }

        public string BuildBarcodeValue(InventoryItem item)
        {
            // Returns the raw field. A non-blank NDC or CAS value wins even if the item code is
            // also set.
            switch (GetBarcodeSourceFieldKey(item))
            {
                case "NDC": return item.NdcNumber;
                case "CAS": return item.CASNumber;
                default:    return item.ItemCode;
            }
        }

        /// <summary>
        /// Any symbology not listed falls back to Code 128.
        /// </summary>
        private ZXing.BarcodeFormat MapToZXingFormat(BarcodeSymbology symbology)
        {
            switch (symbology)
            {
                case BarcodeSymbology.Code128:      return ZXing.BarcodeFormat.CODE_128;
                case BarcodeSymbology.Code39:       return ZXing.BarcodeFormat.CODE_39;
                case BarcodeSymbology.Code93:       return ZXing.BarcodeFormat.CODE_93;
                case BarcodeSymbology.Ean13:        return ZXing.BarcodeFormat.EAN_13;
                case BarcodeSymbology.Ean8:         return ZXing.BarcodeFormat.EAN_8;
                case BarcodeSymbology.UpcA:         return ZXing.BarcodeFormat.UPC_A;
                case BarcodeSymbology.UpcE:         return ZXing.BarcodeFormat.UPC_E;
                case BarcodeSymbology.Itf:          return ZXing.BarcodeFormat.ITF;
                case BarcodeSymbology.DataMatrix:   return ZXing.BarcodeFormat.DATA_MATRIX;
                case BarcodeSymbology.Pdf417:       return ZXing.BarcodeFormat.PDF_417;
                default:                            return ZXing.BarcodeFormat.CODE_128;
            }
        }
    }
}
