/*
 * Writes real .xlsx workbooks with ClosedXML into a temporary folder and reads them back through
 * ExcelImportService. Each test builds its own sheets, and Dispose removes the folder.
 */
using BusinessEntity.Models.UI;
using ClosedXML.Excel;
using ServiceLayer.Services;

// J8: the Batch page's import of an .xlsx through ExcelImportService.
public sealed class ExcelImportTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "ba-xl-" + Guid.NewGuid().ToString("N"));
    private readonly ExcelImportService _service = new();

    public ExcelImportTests() => Directory.CreateDirectory(_dir);

    public void Dispose() => Directory.Delete(_dir, true);

    /// <summary>
    /// Row 0 becomes spreadsheet row 1, the header row, and null entries leave their cells empty.
    /// </summary>
    private string Sheet(string name, params object?[][] rows)
    {
        var path = Path.Combine(_dir, name);
        using var workbook = new XLWorkbook();
        var sheet = workbook.AddWorksheet("Items");
        for (int r = 0; r < rows.Length; r++)
            for (int c = 0; c < rows[r].Length; c++)
                if (rows[r][c] != null) sheet.Cell(r + 1, c + 1).Value = XLCellValue.FromObject(rows[r][c]);
        workbook.SaveAs(path);
        return path;
    }

    [Fact]
    public async Task J8_Import_MapsKnownHeadersToItems()
    {
        var path = Sheet("stock.xlsx",
            new object?[] { "ItemCode", "ItemName", "BatchNumber", "ExpiryDate", "MRP", "Copies" },
            new object?[] { "P-1", "Paracetamol", "B7", "31/12/2027", 1234.5, 3 },
            new object?[] { "P-2", "Ibuprofen", "B8", "30/06/2027", 99, 2 });

        var items = (await _service.ImportAsync(path)).ToList();

        Assert.Equal(new[] { "P-1", "P-2" }, items.Select(i => i.ItemCode));
        var first = items[0];
        // The numeric cell 1234.5 comes back as the text "1234.5", and the date typed as text
        // stays unchanged.
        Assert.Equal(("Paracetamol", "B7", "31/12/2027", "1234.5", 3),
            (first.ItemName, first.BatchNumber, first.ExpiryDate, first.MRP, first.Copies));
        // Every header is a known field, so nothing spills into AdditionalFields.
        Assert.Empty(first.AdditionalFields);
    }

    // Rules: headers match case-insensitively; unknown columns become AdditionalFields (blank cells
    // not stored); rows without an ItemCode are dropped; a Copies value that is not a positive
    // number becomes 1.
    [Fact]
    public async Task Import_AppliesHeaderRowAndCopiesRules()
    {
        var path = Sheet("rules.xlsx",
            new object?[] { "itemcode", "Copies", "Shelf", "Bin" },
            new object?[] { "A", "0", "S1", null },
            new object?[] { null, "5", "S2", "B2" },
            new object?[] { "C", "abc", null, "B3" });

        var items = (await _service.ImportAsync(path)).ToList();

        // The second data row has no ItemCode, so it is dropped, and with it its Copies value of
        // 5.
        Assert.Equal(new[] { "A", "C" }, items.Select(i => i.ItemCode));
        Assert.All(items, i => Assert.Equal(1, i.Copies));
        Assert.Equal(new Dictionary<string, string> { ["Shelf"] = "S1" }, items[0].AdditionalFields);
        // Row C's empty Shelf cell is not stored, just as row A's empty Bin cell is not.
        Assert.Equal(new Dictionary<string, string> { ["Bin"] = "B3" }, items[1].AdditionalFields);
    }

    // Error path: only existing .xlsx files are accepted, whatever the case of the extension,
    // and ImportAsync refuses what ValidateFile refuses.
    [Theory]
    [InlineData("items.csv", true, false)]
    [InlineData("legacy.xls", true, false)]
    [InlineData("missing.xlsx", false, false)]
    [InlineData("UPPER.XLSX", true, true)]
    public async Task ValidateFile_AcceptsOnlyExistingExcelFiles(string name, bool create, bool valid)
    {
        var path = Path.Combine(_dir, name);
        // Every created file holds valid workbook content, so only the name and whether the file
        // exists decide the outcome; missing.xlsx is never created.
        if (create) File.Copy(Sheet("source.xlsx", new object?[] { "ItemCode" }), path);

        Assert.Equal(valid, _service.ValidateFile(path, out var error));
        // The error text is empty exactly when the file is accepted.
        Assert.Equal(valid, error.Length == 0);
        if (!valid) await Assert.ThrowsAsync<InvalidOperationException>(() => _service.ImportAsync(path));
    }
}
