using System.Collections.Concurrent;
using System.Drawing;
using BarcodeAppUI.Shared.Configuration;
using BusinessEntity.Enums;
using BusinessEntity.Interfaces.UI;
using BusinessEntity.Models.UI;
using Microsoft.Extensions.DependencyInjection;
using Utility.Constants;

// J6 / J9: generation and saving through the services the program's composition root hands to
// MainForm (ServiceConfiguration.Build, called by Program.Main).
public sealed class GenerationTests : IDisposable
{
    private readonly IServiceProvider _services = ServiceConfiguration.Build();
    private readonly string _outDir = Path.Combine(Path.GetTempPath(), "ba-gen-" + Guid.NewGuid().ToString("N"));

    private IBarcodeGeneratorService Generator => _services.GetRequiredService<IBarcodeGeneratorService>();
    private IFileOutputService Files => _services.GetRequiredService<IFileOutputService>();

    public void Dispose() { if (Directory.Exists(_outDir)) Directory.Delete(_outDir, true); }

    private static BarcodeRequest Request(InventoryItem item, BarcodeType type = BarcodeType.Both,
        BarcodeSymbology symbology = BarcodeSymbology.Code128, QRCodeMode mode = QRCodeMode.MultiValue,
        HashSet<string>? keys = null, OutputImageFormat format = OutputImageFormat.PNG, bool label = true)
        => new() { Item = item, BarcodeType = type, Symbology = symbology, QRCodeMode = mode, ImageFormat = format,
                   IncludeLabel = label, SelectedSummaryFieldKeys = keys, BarcodeWidth = LabelSizePresets.All[1].BarcodeWidth,
                   BarcodeHeight = LabelSizePresets.All[1].BarcodeHeight, QRCodeSize = LabelSizePresets.All[1].QRCodeSize };

    private static string? Decode(string file) { using var b = new Bitmap(file); return new ZXing.BarcodeReader().Decode(b)?.Text; }

    [Fact]
    public async Task J6_SingleBoth_WithLabel_SavesBothImagesAndQrHoldsOnlySelectedFields()
    {
        var item = new InventoryItem { ItemCode = "ITEM-001", ItemName = "Paracetamol 500", BatchNumber = "B12",
                                       MRP = "1234567", AdditionalFields = { ["Shelf"] = "A1" } };
        var request = Request(item, keys: new HashSet<string> { "CODE", "NAME", "MRP" }, format: OutputImageFormat.JPEG);

        var result = await Generator.GenerateAsync(request);
        await Files.SaveBarcodeImageAsync(result, _outDir); // the folder does not exist yet

        Assert.True(result.IsSuccess, result.ErrorMessage);
        Assert.Equal("ITEM-001", result.BarcodeValue);
        Assert.Equal("CODE:ITEM-001\nNAME:Paracetamol 500\nMRP:1234567", result.QRCodeValue);
        foreach (var file in new[] { result.BarcodeFilePath, result.QRCodeFilePath })
        {
            Assert.True(File.Exists(file), file);
            Assert.Equal(".jpg", Path.GetExtension(file));
            Assert.Equal(_outDir, Path.GetDirectoryName(file));
        }
        Assert.Equal(result.QRCodeValue, Decode(result.QRCodeFilePath!));
        Assert.Equal("ITEM-001", Decode(result.BarcodeFilePath!));
        // With a label the bars shrink so that bars plus label lines keep the requested height.
        using var barcode = new Bitmap(result.BarcodeFilePath!);
        Assert.Equal(request.BarcodeHeight, barcode.Height);
    }

    [Fact]
    public async Task J9_Batch_ReportsProgressTo100_FailingItemIsMarkedAndOthersAreSaved()
    {
        // As on the Batch page, every request shares one symbology; EAN-13 refuses a non-numeric value.
        var requests = new[] { "590123412345", "NOT-NUMERIC", "400638133393" }
            .Select(code => Request(new InventoryItem { ItemCode = code, ItemName = "n" + code }, symbology: BarcodeSymbology.Ean13))
            .ToList();
        var generated = new ConcurrentBag<int>();
        var saved = new ConcurrentBag<int>();

        var results = (await Generator.GenerateBatchAsync(requests, new Recorder(generated))).ToList();
        await Files.SaveBatchAsync(results, _outDir, new Recorder(saved));

        // The generator's inner Progress<int> posts its reports, so they may land just after the await.
        var deadline = DateTime.Now.AddSeconds(10);
        while (!generated.Contains(100) && DateTime.Now < deadline) await Task.Delay(20);
        Assert.Contains(100, generated);
        Assert.Equal(100, saved.Max());
        Assert.Equal(new[] { true, false, true }, results.Select(r => r.IsSuccess));
        Assert.Equal("Barcode generation failed.", results[1].ErrorMessage);
        Assert.Null(results[1].BarcodeFilePath);
        foreach (var ok in new[] { results[0], results[2] })
        {
            Assert.True(File.Exists(ok.BarcodeFilePath) && File.Exists(ok.QRCodeFilePath));
            Assert.StartsWith(ok.ItemCode + "_barcode_", Path.GetFileName(ok.BarcodeFilePath));
        }
    }

    private sealed class Recorder(ConcurrentBag<int> seen) : IProgress<int> { public void Report(int value) => seen.Add(value); }

    // Rule: the encoded value is the NDC number when set, else the CAS number, else the item code;
    // the barcode and the single-value QR code each implement it and must agree.
    [Theory]
    [InlineData("NDC-1", "CAS-1", "NDC-1")]
    [InlineData(" ", "CAS-1", "CAS-1")]
    [InlineData("", "", "CODE-1")]
    public async Task EncodedValue_PrefersNdcThenCasThenItemCode(string ndc, string cas, string expected)
    {
        var item = new InventoryItem { ItemCode = "CODE-1", NdcNumber = ndc, CASNumber = cas };

        var result = await Generator.GenerateAsync(Request(item, mode: QRCodeMode.SingleValue, label: false));

        Assert.Equal(expected, result.BarcodeValue);
        Assert.Equal(expected, result.QRCodeValue);
    }

    // Rule: multi-value QR text is KEY:value lines in catalog order, blank values dropped, then the
    // spreadsheet's extra columns (keys upper-cased) when no selection, "ADDITIONAL" or their own key.
    [Theory]
    [InlineData(null, "CODE:C1\nNAME:Soap\nMRP:99\nSHELF:A1\nBIN:7")]
    [InlineData("ADDITIONAL", "SHELF:A1\nBIN:7")]
    [InlineData("NAME,BATCH,Bin", "NAME:Soap\nBIN:7")]
    public void MultiValueQr_FollowsSelection(string? keys, string expected)
    {
        var item = new InventoryItem { ItemCode = "C1", ItemName = "Soap", MRP = "99",
                                       AdditionalFields = { ["Shelf"] = "A1", ["Bin"] = "7", ["Empty"] = " " } };
        var selection = keys == null ? null : new HashSet<string>(keys.Split(','));

        Assert.Equal(expected, _services.GetRequiredService<IQRCodeService>().BuildQRValue(Request(item, keys: selection)));
    }

    // Error path: a failure inside single generation becomes a failed result, not an exception,
    // and for Both the QR step is skipped.
    [Fact]
    public async Task SingleGeneration_Failure_IsReturnedAsFailedResult()
    {
        var result = await Generator.GenerateAsync(
            Request(new InventoryItem { ItemCode = "ABC" }, symbology: BarcodeSymbology.Ean8));

        Assert.False(result.IsSuccess);
        Assert.False(string.IsNullOrEmpty(result.ErrorMessage));
        Assert.Null(result.QRCodeImageData);
    }
}
