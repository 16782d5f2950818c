/*
 * Produces QR code images with ZXing and builds the text they encode. BuildQRValue chooses between
 * a single identifier (NDC, then CAS, then item code) and a multi-line listing of key:value
 * entries for the selected catalog and additional fields. GenerateAsync encodes that text on a
 * worker thread at medium error correction into a square of QRCodeSize and returns bytes in the
 * requested format. GenerateBatchAsync runs requests one after another, puts null in failed slots
 * and reports percentage progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using BusinessEntity.Enums;
using BusinessEntity.Interfaces.UI;
using BusinessEntity.Models.UI;
using Serilog;
using Utility.Constants;
using Utility.Helpers;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace BarcodeGenerationLayer.Services
{
    public class QRCodeService : IQRCodeService
    {
        private readonly ILogger _logger;

        public QRCodeService()
        {
            _logger = Log.ForContext<QRCodeService>();
        }

        public async Task<IEnumerable<byte[]>> GenerateBatchAsync(
            IEnumerable<BarcodeRequest> requests,
            IProgress<int>? progress = null)
        {
            var list    = requests.ToList();
            // One slot per request, in input order; failed requests leave null.
            var results = new byte[list.Count][];
            for (int i = 0; i < list.Count; i++)
            {
                try   { results[i] = await GenerateAsync(list[i]); }
                catch (Exception ex)
                {
                    _logger.Error(ex, "Batch QR failed for {ItemCode}", list[i].Item.ItemCode);
                    results[i] = null!;
                }
                // Truncated percentage after each item, so three items report 33, 66, 100.
                progress?.Report((int)((i + 1.0) / list.Count * 100));
            }
            return results;
        }

        public string BuildQRValue(BarcodeRequest request)
        {
            // Any mode other than SingleValue gets the multi-value listing.
            return request.QRCodeMode == QRCodeMode.SingleValue
                ? BuildSingleValue(request.Item)
                : BuildMultiValue(request.Item, request.SelectedSummaryFieldKeys);
        }

        public Task<byte[]> GenerateAsync(BarcodeRequest request)
        {
            return Task.Run(() =>
            {
                string qrValue = BuildQRValue(request);
                _logger.Debug("QR mode={Mode}, data ({Len} chars): {Value}",
                    request.QRCodeMode, qrValue.Length, qrValue);

                // Medium error correction and a 4-module quiet zone are passed to the writer.
                var hints = new Dictionary<EncodeHintType, object>
                {
                    { EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.M },
                    { EncodeHintType.MARGIN, 4 }
                };

                // Width and height are both QRCodeSize, so the image is square.
                var matrix = new QRCodeWriter().encode(
                    qrValue,
                    BarcodeFormat.QR_CODE,
                    request.QRCodeSize,
                    request.QRCodeSize,
                    hints);

                _logger.Debug("QR BitMatrix: {W}x{H}", matrix.Width, matrix.Height);

                using var bitmap = BitmapHelper.BitMatrixToBitmap(matrix);
                return BitmapHelper.ToBytes(bitmap, request.ImageFormat);
            });
        }

        private string BuildSingleValue(InventoryItem item)
        {
            // Same precedence as the barcode's source field, so in single mode the QR and barcode
            // encode the same text.
            if (!string.IsNullOrWhiteSpace(item.NdcNumber)) return item.NdcNumber;
            if (!string.IsNullOrWhiteSpace(item.CASNumber)) return item.CASNumber;
            return item.ItemCode;
        }

        private string BuildMultiValue(InventoryItem item, HashSet<string>? selectedKeys)
        {
            var sb = new StringBuilder();

            // Known fields in catalog order
            foreach (var option in SummaryFieldCatalog.All)
            {
                // Unlike the barcode label, the field the barcode encodes is not skipped here.
                if (selectedKeys != null && !selectedKeys.Contains(option.Key)) continue;
                Append(sb, option.Key, option.ValueSelector(item));
            }

            // Then any additional fields
            bool includeAdditional = selectedKeys == null || selectedKeys.Contains("ADDITIONAL");
            foreach (var kv in item.AdditionalFields)
                if (includeAdditional || (selectedKeys != null && selectedKeys.Contains(kv.Key)))
                    Append(sb, kv.Key.ToUpperInvariant(), kv.Value);

            return sb.ToString();
        }

        private void Append(StringBuilder sb, string key, string value)
        {
            // Blank values are dropped and newlines go only between entries, so MRP 120 plus an
            // additional field "Extra" with value blue gives "MRP:120\nEXTRA:blue".
            if (string.IsNullOrWhiteSpace(value)) return;
            if (sb.Length > 0) sb.Append('\n');
            sb.Append($"{key}:{value}");
        }
    }
}
