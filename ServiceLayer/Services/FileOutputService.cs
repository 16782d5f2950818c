using BusinessEntity.Enums;
using BusinessEntity.Interfaces.UI;
using BusinessEntity.Models.UI;
using Serilog;

namespace ServiceLayer.Services;

/// <summary>
/// Saves generated barcode and QR code image bytes to disk.
/// File names follow the pattern: {ItemCode}_{suffix}_{timestamp}.{ext}, with _2, _3 and so on
/// before the extension when that name is already taken.
/// </summary>
public class FileOutputService : IFileOutputService
{
    private readonly ILogger _logger;

    public FileOutputService()
    {
        _logger = Log.ForContext<FileOutputService>();
    }

    /// <inheritdoc />
    public async Task SaveBarcodeImageAsync(BarcodeResult result, string outputDirectory)
    {
        try
        {
            // The directory is created on demand; failure is raised as DirectoryNotFoundException
            // carrying the creation error.
            if (!EnsureDirectoryExists(outputDirectory, out var dirError))
                throw new DirectoryNotFoundException(dirError);

            // Save the 1D barcode image independently of the QR code
            if (result.BarcodeImageData is { Length: > 0 })
            {
                var barcodeFilePath = Path.Combine(outputDirectory,
                    BuildFileName(outputDirectory, result.ItemCode, "barcode", result.ImageFormat));
                await File.WriteAllBytesAsync(barcodeFilePath, result.BarcodeImageData);
                // The saved path is written back onto the result so callers can find the file
                // later.
                result.BarcodeFilePath = barcodeFilePath;
                _logger.Information("Saved barcode to: {FilePath}", barcodeFilePath);
            }

            // Save the 2D QR code image independently of the 1D barcode
            if (result.QRCodeImageData is { Length: > 0 })
            {
                var qrFilePath = Path.Combine(outputDirectory,
                    BuildFileName(outputDirectory, result.ItemCode, "qrcode", result.ImageFormat));
                await File.WriteAllBytesAsync(qrFilePath, result.QRCodeImageData);
                result.QRCodeFilePath = qrFilePath;
                _logger.Information("Saved QR code to: {FilePath}", qrFilePath);
            }
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Failed to save images for item: {ItemCode}", result.ItemCode);
            // The error is logged here and then rethrown, so one failed item stops SaveBatchAsync
            // at that item.
            throw;
        }
    }

    /// <inheritdoc />
    public async Task SaveBatchAsync(IEnumerable<BarcodeResult> results, string outputDirectory,
        IProgress<int>? progress = null)
    {
        // The results are materialised once so the count used for progress matches the items
        // actually saved.
        var resultList = results.ToList();
        var processed = 0;

        _logger.Information("Saving batch of {Count} results to: {Directory}",
            resultList.Count, outputDirectory);

        foreach (var result in resultList)
        {
            // Items are saved one at a time, in order.
            await SaveBarcodeImageAsync(result, outputDirectory);
            processed++;
            // Progress is reported as a whole-number percentage that is truncated; for example 1
            // of 3 reports 33 and 3 of 3 reports 100.
            progress?.Report((int)((double)processed / resultList.Count * 100));
        }

        _logger.Information("Batch save complete. Processed: {Count}", processed);
    }

    /// <inheritdoc />
    public bool EnsureDirectoryExists(string path, out string errorMessage)
    {
        if (string.IsNullOrWhiteSpace(path))
        {
            errorMessage = "Output directory path cannot be empty.";
            return false;
        }

        try
        {
            // CreateDirectory succeeds when the folder already exists and also creates any missing
            // parent folders.
            Directory.CreateDirectory(path);
            errorMessage = string.Empty;
            return true;
        }
        catch (Exception ex)
        {
            errorMessage = $"Cannot create directory '{path}': {ex.Message}";
            _logger.Error(ex, "Failed to create output directory: {Path}", path);
            return false;
        }
    }

    #region Private helpers

    /// <summary>
    /// Builds a file name by combining the sanitised <paramref name="itemCode"/> with the supplied
    /// <paramref name="suffix"/>, a <c>yyyyMMdd_HHmmss</c> timestamp, and the file extension for
    /// <paramref name="imageFormat"/> (.png, .jpg, or .bmp). Invalid file characters are removed.
    /// </summary>
    private string BuildFileName(string outputDirectory, string itemCode, string suffix, OutputImageFormat imageFormat)
    {
        // Sanitise item code for use as a file name
        var safeName = string.Concat(itemCode.Split(Path.GetInvalidFileNameChars()));
        // Any format other than JPEG or BMP falls back to .png.
        var ext = imageFormat switch
        {
            OutputImageFormat.JPEG => ".jpg",
            OutputImageFormat.BMP  => ".bmp",
            _                      => ".png"
        };
        // The timestamp only has second precision, so a name already taken in the folder (the same
        // item code and suffix saved within one second) gets a counter instead of overwriting.
        var baseName = $"{safeName}_{suffix}_{DateTime.Now:yyyyMMdd_HHmmss}";
        var fileName = baseName + ext;
        for (int n = 2; File.Exists(Path.Combine(outputDirectory, fileName)); n++)
            fileName = $"{baseName}_{n}{ext}";
        return fileName;
    }

    #endregion
}
