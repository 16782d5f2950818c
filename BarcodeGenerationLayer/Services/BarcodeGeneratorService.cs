/*
 * Turns item requests into barcode and/or QR image results by handing work to the barcode image
 * service and the QR code service, picking which to call from each request's BarcodeType. Both
 * calls both services. Single generation catches any exception and returns a result marked
 * unsuccessful with the exception message. Batch generation splits requests into two index-tagged
 * lists and runs each service's batch once. It then writes the returned images back into a results
 * array in input order, splitting caller progress between the two passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BusinessEntity.Interfaces.UI;
using BusinessEntity.Models.UI;
using BusinessEntity.Enums;
using Serilog;

namespace BarcodeGenerationLayer.Services
{
    public class BarcodeGeneratorService : IBarcodeGeneratorService
    {
        private readonly IBarcodeImageService _barcodeImageService;
        private readonly IQRCodeService       _qrCodeService;
        private readonly ILogger              _logger;

        public BarcodeGeneratorService(
            IBarcodeImageService barcodeImageService,
            IQRCodeService qrCodeService)
        {
            _barcodeImageService = barcodeImageService;
            _qrCodeService       = qrCodeService;
            // The logger comes from the static Serilog Log with this class as context, not from
            // the constructor.
            _logger              = Log.ForContext<BarcodeGeneratorService>();
        }

        public async Task<BarcodeResult> GenerateAsync(BarcodeRequest request)
        {
            _logger.Information("Generating {BarcodeType} for {ItemCode} — {ItemName}",
                request.BarcodeType, request.Item.ItemCode, request.Item.ItemName);

            // Identity fields are filled before any generation, so a failed result still carries
            // item code, name, requested type and format.
            var result = new BarcodeResult
            {
                ItemCode      = request.Item.ItemCode,
                ItemName      = request.Item.ItemName,
                GeneratedType = request.BarcodeType,
                ImageFormat   = request.ImageFormat
            };

            try
            {
                // Both satisfies this check and the QR check, so two images are produced. A type
                // matching neither leaves both images unset but still ends with IsSuccess true.
                if (request.BarcodeType == BarcodeType.StandardBarcode ||
                    request.BarcodeType == BarcodeType.Both)
                {
                    result.BarcodeImageData = await _barcodeImageService.GenerateAsync(request);
                    result.BarcodeValue     = _barcodeImageService.BuildBarcodeValue(request.Item);
                }

                if (request.BarcodeType == BarcodeType.QRCode ||
                    request.BarcodeType == BarcodeType.Both)
                {
                    result.QRCodeImageData = await _qrCodeService.GenerateAsync(request);
                    result.QRCodeValue     = _qrCodeService.BuildQRValue(request);
                }

                // Reached only if every awaited call completes. A QR exception after a successful
                // barcode step leaves the barcode data filled in but IsSuccess false.
                result.IsSuccess = true;
                _logger.Information("Generated {BarcodeType} for {ItemCode}", request.BarcodeType, request.Item.ItemCode);
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Failed to generate for {ItemCode}", request.Item.ItemCode);
                result.IsSuccess    = false;
                result.ErrorMessage = ex.Message;
            }

            return result;
        }

        public async Task<IEnumerable<BarcodeResult>> GenerateBatchAsync(
            IEnumerable<BarcodeRequest> requests,
            IProgress<int>? progress = null)
        {
            // Materialised once so the count and indexed access below do not re-enumerate the
            // caller's sequence.
            var reqList = requests.ToList();
            _logger.Information("Starting batch for {Count} items", reqList.Count);

            // Index is each request's position in reqList so sub-batch outputs map back to the
            // right result. A Both request appears in both lists with the same index.
            var barcodeRequests = new List<(int Index, BarcodeRequest Request)>();
            var qrRequests      = new List<(int Index, BarcodeRequest Request)>();

            for (int i = 0; i < reqList.Count; i++)
            {
                var type = reqList[i].BarcodeType;
                if (type == BarcodeType.StandardBarcode || type == BarcodeType.Both)
                    barcodeRequests.Add((i, reqList[i]));
                if (type == BarcodeType.QRCode || type == BarcodeType.Both)
                    qrRequests.Add((i, reqList[i]));
            }

            // Results start as successful and are only flipped to failed when a service returns
            // null for that position.
            var results = reqList.Select(r => new BarcodeResult
            {
                ItemCode      = r.Item.ItemCode,
                ItemName      = r.Item.ItemName,
                GeneratedType = r.BarcodeType,
                ImageFormat   = r.ImageFormat,
                IsSuccess     = true
            }).ToArray();

            if (barcodeRequests.Count > 0)
            {
                // When a QR pass follows, the barcode pass maps its own 0–100 progress onto 0–50 of
                // the caller's scale, so a sub-report of 60 surfaces as 30; alone it keeps 0–100.
                var barProgress = progress == null ? null : new Progress<int>(p => progress.Report(qrRequests.Count > 0 ? p / 2 : p));
                // The loop pairs images[i] with barcodeRequests[i], so it relies on the batch
                // returning one entry per request in input order, with null for failures.
                var images      = (await _barcodeImageService.GenerateBatchAsync(barcodeRequests.Select(x => x.Request), barProgress)).ToList();

                for (int i = 0; i < images.Count; i++)
                {
                    int idx = barcodeRequests[i].Index;
                    if (images[i] != null)
                    {
                        results[idx].BarcodeImageData = images[i];
                        results[idx].BarcodeValue     = _barcodeImageService.BuildBarcodeValue(barcodeRequests[i].Request.Item);
                    }
                    else
                    {
                        results[idx].IsSuccess    = false;
                        results[idx].ErrorMessage = "Barcode generation failed.";
                    }
                }
            }

            if (qrRequests.Count > 0)
            {
                // The QR pass maps its 0–100 onto 50–100 of the caller's scale. A sub-report of 40
                // surfaces as 70; with integer division, 25 surfaces as 62.
                var qrProgress = progress == null ? null : new Progress<int>(p => progress.Report(50 + p / 2));
                var images     = (await _qrCodeService.GenerateBatchAsync(qrRequests.Select(x => x.Request), qrProgress)).ToList();

                for (int i = 0; i < images.Count; i++)
                {
                    int idx = qrRequests[i].Index;
                    if (images[i] != null)
                    {
                        results[idx].QRCodeImageData = images[i];
                        results[idx].QRCodeValue     = _qrCodeService.BuildQRValue(qrRequests[i].Request);
                    }
                    else
                    {
                        results[idx].IsSuccess    = false;
                        // For a Both request whose barcode also failed, the messages chain to
                        // "Barcode generation failed. QR code generation also failed."
                        results[idx].ErrorMessage = results[idx].ErrorMessage == null
                            ? "QR code generation failed."
                            : results[idx].ErrorMessage + " QR code generation also failed.";
                    }
                }
            }

            // With empty input, or no request matching either type, neither pass reports anything,
            // so 100 is sent here to complete the caller's progress.
            if (barcodeRequests.Count == 0 && qrRequests.Count == 0)
                progress?.Report(100);

            _logger.Information("Batch complete. Success: {S}, Failed: {F}",
                results.Count(r => r.IsSuccess), results.Count(r => !r.IsSuccess));

            return results;
        }
    }
}
