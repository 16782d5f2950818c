using BusinessEntity.Models.UI;

namespace BusinessEntity.Interfaces.UI
{
    public interface IBarcodeGeneratorService
    {
        Task<BarcodeResult> GenerateAsync(BarcodeRequest request);
        Task<IEnumerable<BarcodeResult>> GenerateBatchAsync(IEnumerable<BarcodeRequest> requests, IProgress<int>? progress = null);
    }

    public interface IBarcodeImageService
    {
        Task<byte[]> GenerateAsync(BarcodeRequest request);
        Task<IEnumerable<byte[]>> GenerateBatchAsync(IEnumerable<BarcodeRequest> requests, IProgress<int>? progress = null);
        string BuildBarcodeValue(InventoryItem item);
    }

    public interface IQRCodeService
    {
        Task<byte[]> GenerateAsync(BarcodeRequest request);
        Task<IEnumerable<byte[]>> GenerateBatchAsync(IEnumerable<BarcodeRequest> requests, IProgress<int>? progress = null);
        string BuildQRValue(BarcodeRequest request);
    }

    public interface IExcelImportService
    {
        Task<IEnumerable<InventoryItem>> ImportAsync(string filePath);
        bool ValidateFile(string filePath, out string errorMessage);
    }

    public interface IFileOutputService
    {
        Task SaveBarcodeImageAsync(BarcodeResult result, string outputDirectory);
        Task SaveBatchAsync(IEnumerable<BarcodeResult> results, string outputDirectory, IProgress<int>? progress = null);
        bool EnsureDirectoryExists(string path, out string errorMessage);
    }
}
