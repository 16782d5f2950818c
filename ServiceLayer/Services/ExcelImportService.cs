/*
 * Loads inventory items from the first worksheet of an .xlsx file. ImportAsync checks the path
 * with ValidateFile, turns row 1 into a case-insensitive header-to-column map with BuildColumnMap,
 * then passes every later row to MapRowToItem, which reads each field by header name through
 * GetCellValue. Rows with a blank item code are dropped, and rows whose mapping throws are logged
 * and skipped. Columns whose header is not in KnownHeaders are copied into the item's
 * AdditionalFields. All parsing runs inside Task.Run.
 */
using BusinessEntity.Interfaces.UI;
using BusinessEntity.Models.UI;
using ClosedXML.Excel;
using Serilog;

namespace ServiceLayer.Services;

/// <summary>
/// Reads an Excel (.xlsx) worksheet and maps rows to <see cref="InventoryItem"/> objects.
/// Blocking ClosedXML calls are offloaded to a thread-pool thread to keep the WinForms UI responsive.
/// </summary>
public class ExcelImportService : IExcelImportService
{
    private readonly ILogger _logger;

    /// <summary>
    /// Canonical column header names recognised during import.
    /// Header matching is case-insensitive.
    /// </summary>
    private static readonly HashSet<string> KnownHeaders =
        new(StringComparer.OrdinalIgnoreCase)
        {
            "ItemCode", "ItemName", "BatchNumber", "ManufacturingDate", "ExpiryDate",
            "Manufacturer", "Quantity", "UnitOfMeasure", "NdcNumber", 
            "CASNumber", "ColorCode", "Color", "Size", "MRP", "OurPrice", 
            "Description", "Copies"
        };

    public ExcelImportService()
    {
        // Log.ForContext binds to the global logger as it is when this runs, so the service should
        // be built after the global logger is configured.
        _logger = Log.ForContext<ExcelImportService>();
    }

    /// <inheritdoc />
    public async Task<IEnumerable<InventoryItem>> ImportAsync(string filePath)
    {
        // Exceptions thrown inside the task, including the validation failure below, reach the
        // caller when the returned task is awaited.
        return await Task.Run(() =>
        {
            _logger.Information("Importing inventory from Excel: {FilePath}", filePath);

            if (!ValidateFile(filePath, out var validationError))
                throw new InvalidOperationException(validationError);

            var items = new List<InventoryItem>();

            // FileShare.ReadWrite lets the workbook be opened even while another process still has
            // the file open for writing.
            using var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            using var workbook = new XLWorkbook(stream);
            // Only the first worksheet is read, and First() throws if the workbook contains no
            // sheets.
            var worksheet = workbook.Worksheets.First();

            var headerRow = worksheet.Row(1);
            var columnMap = BuildColumnMap(headerRow);

            _logger.Debug("Mapped {Count} columns from header row", columnMap.Count);

            // Row 1 holds the headers, so data starts at row 2. An empty sheet gives null here,
            // lastRow becomes 1, the loop never runs and an empty list is returned.
            int lastRow = worksheet.LastRowUsed()?.RowNumber() ?? 1;
            for (int rowIndex = 2; rowIndex <= lastRow; rowIndex++)
            {
                // Catching per row means one malformed row is logged and left out, while the rest
                // of the import continues.
                try
                {
                    var item = MapRowToItem(worksheet.Row(rowIndex), columnMap);
                    // A blank ItemCode drops the row. This covers empty rows between data and
                    // every row of a sheet with no ItemCode column, because GetCellValue returns
                    // empty for a missing column.
                    if (!string.IsNullOrWhiteSpace(item.ItemCode))
                        items.Add(item);
                }
                catch (Exception ex)
                {
                    _logger.Warning(ex, "Skipping row {Row} due to mapping error", rowIndex);
                }
            }

            _logger.Information("Imported {Count} inventory items from {FilePath}", items.Count, filePath);
            return items;
        });
    }

    /// <inheritdoc />
    public bool ValidateFile(string filePath, out string errorMessage)
    {
        if (string.IsNullOrWhiteSpace(filePath))
        {
            errorMessage = "File path cannot be empty.";
            return false;
        }

        if (!File.Exists(filePath))
        {
            errorMessage = $"File not found: {filePath}";
            return false;
        }

        // The extension check is case-insensitive, so "Stock.XLSX" passes. The legacy binary
        // .xls format is refused, because ClosedXML reads only .xlsx.
        var ext = Path.GetExtension(filePath).ToLowerInvariant();
        if (ext is not ".xlsx")
        {
            errorMessage = "Only .xlsx files are supported.";
            return false;
        }

        errorMessage = string.Empty;
        return true;
    }

    #region Private helpers

    /// <summary>Reads the header row and returns a name → column-index (1-based) mapping.</summary>
    private Dictionary<string, int> BuildColumnMap(IXLRow headerRow)
    {
        var map = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        foreach (var cell in headerRow.CellsUsed())
        {
            // Header text is trimmed, so " Quantity " still maps to Quantity. With duplicate
            // headers the later column wins, because the indexer overwrites: two "Color" headers
            // in columns C and F map to F.
            var headerName = cell.GetValue<string>().Trim();
            if (!string.IsNullOrWhiteSpace(headerName))
                map[headerName] = cell.Address.ColumnNumber;
        }

        return map;
    }

    /// <summary>Maps a single data row to an <see cref="InventoryItem"/>, capturing unknown columns as additional fields.</summary>
    private InventoryItem MapRowToItem(IXLRow row, Dictionary<string, int> columnMap)
    {
        var item = new InventoryItem
        {
            ItemCode = GetCellValue(row, columnMap, nameof(InventoryItem.ItemCode)),
            ItemName = GetCellValue(row, columnMap, nameof(InventoryItem.ItemName)),
            BatchNumber = GetCellValue(row, columnMap, nameof(InventoryItem.BatchNumber)),
            ManufacturingDate = GetCellValue(row, columnMap, nameof(InventoryItem.ManufacturingDate)),
            ExpiryDate = GetCellValue(row, columnMap, nameof(InventoryItem.ExpiryDate)),
            Manufacturer = GetCellValue(row, columnMap, nameof(InventoryItem.Manufacturer)),
            Quantity = GetCellValue(row, columnMap, nameof(InventoryItem.Quantity)),
            UnitOfMeasure = GetCellValue(row, columnMap, nameof(InventoryItem.UnitOfMeasure)),
            CASNumber = GetCellValue(row, columnMap, nameof(InventoryItem.CASNumber)),
            NdcNumber = GetCellValue(row, columnMap, nameof(InventoryItem.NdcNumber)),
            ColorCode = GetCellValue(row, columnMap, nameof(InventoryItem.ColorCode)),
            Color = GetCellValue(row, columnMap, nameof(InventoryItem.Color)),
            Size = GetCellValue(row, columnMap, nameof(InventoryItem.Size)),
            MRP = GetCellValue(row, columnMap, nameof(InventoryItem.MRP)),
            OurPrice = GetCellValue(row, columnMap, nameof(InventoryItem.OurPrice)),
            Description = GetCellValue(row, columnMap, nameof(InventoryItem.Description)),
            Copies = GetCopies(row, columnMap)
        };

        // Capture any column not recognised as a known header into AdditionalFields
        foreach (var kvp in columnMap)
        {
            // Any other header, for example "Shelf", is stored under its own text with its trimmed
            // value. Blank cells are not added.
            if (!KnownHeaders.Contains(kvp.Key))
            {
                var value = GetCellValue(row, columnMap, kvp.Key);
                if (!string.IsNullOrWhiteSpace(value))
                    item.AdditionalFields[kvp.Key] = value;
            }
        }

        return item;
    }

    private int GetCopies(IXLRow row, Dictionary<string, int> columnMap)
    {
        var val = GetCellValue(row, columnMap, nameof(InventoryItem.Copies));
        // The value falls back to 1 when the cell is missing, blank, not an integer, or not
        // positive. For example, "3" gives 3, while "0", "-2" and "2.5" each give 1.
        return int.TryParse(val, out var n) && n > 0 ? n : 1;
    }

    /// <summary>Safely retrieves a cell value by column header name.</summary>
    private string GetCellValue(IXLRow row, Dictionary<string, int> columnMap, string columnName)
    {
        // An absent column yields an empty string rather than an error, so optional columns can be
        // left out of the sheet.
        if (!columnMap.TryGetValue(columnName, out var colIndex))
            return string.Empty;

        try
        {
            // Any failure to read the cell as text is turned into an empty string by the catch
            // below, so a single odd cell does not drop the whole row.
            return row.Cell(colIndex).GetValue<string>()?.Trim() ?? string.Empty;
        }
        catch
        {
            return string.Empty;
        }
    }

    #endregion
}
