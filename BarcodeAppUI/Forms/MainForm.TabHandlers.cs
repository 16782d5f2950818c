/*
 * Drives the single-item and batch tabs of the main form. Single Generate and Print validate the
 * form, build one BarcodeRequest from the controls, then call GenerateAndSaveAsync. That method
 * generates through _barcodeService, saves through _fileService and fills the preview page. Print
 * then turns the result into print pages for the chosen print strategy. On the batch side, editing
 * the Excel path imports rows into _importedItems, and batch Generate turns each row into a
 * request with shared settings, then generates and saves them with one progress bar split in
 * halves. The _isSingleActionBusy and _isBatchBusy flags make handlers return early while an
 * action is running, and each outcome is recorded through LogSingleActivity or LogBatchActivity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BusinessEntity.Models.UI;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

// Disambiguate WinForms types from the Syncfusion namespaces.
using Button    = System.Windows.Forms.Button;
using MessageBox = System.Windows.Forms.MessageBox;
using ToolTip    = System.Windows.Forms.ToolTip;

namespace BarcodeAppUI.Forms;

public partial class MainForm : Form
{
    // ══════════════════════════════════════════════════════════════════════════
    // SINGLE GENERATE TAB HANDLERS
    // ══════════════════════════════════════════════════════════════════════════

    private async void btnGenerate_Click(object? sender, EventArgs e)
    {
        // The handler is async void, so a second click can arrive while the first await is
        // pending. The busy flag is shared with btnPrint_Click, so Generate and Print can't
        // overlap.
        if (_isSingleActionBusy) return;
        if (!ValidateSingleForm(out var error))
        {
            MessageBox.Show(error, "Validation Error",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // Busy is set before the first await, so any click during generation hits the guard above.
        SetSingleGenerateState(true);
        btnGenerate.Text = "Generating...";
        // Declared outside the try so the catch can log the attempt. If BuildSingleRequest throws,
        // for example from Enum.Parse on unexpected combo text, request stays null and no activity
        // entry is written.
        BarcodeRequest? request = null;

        try
        {
            SaveSingleCodeSettings();
            request = BuildSingleRequest();

            _logger.Information("User initiated single generate for ItemCode: {ItemCode}",
                                request.Item.ItemCode);

            // On failure GenerateAndSaveAsync has already shown its own error box, so this handler
            // only records the outcome.
            var result = await GenerateAndSaveAsync(request);

            // A failed or null result is logged with its ErrorMessage, or "Generation failed."
            // when that is null. A success is logged with the same text as the success popup.
            LogSingleActivity(
                BusinessEntity.Enums.ActivityAction.Generate,
                request,
                result is not null && result.IsSuccess ? "Success" : "Failed",
                result is null || !result.IsSuccess
                    ? result?.ErrorMessage ?? "Generation failed."
                    : BuildSuccessMessage(result));
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Unexpected error during single barcode generation");
            MessageBox.Show("Unexpected error:\n" + ex.Message, "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (request is not null)
                LogSingleActivity(
                    BusinessEntity.Enums.ActivityAction.Generate,
                    request,
                    "Failed",
                    ex.Message);
        }
        finally
        {
            // Runs after success, failure or exception alike, so the button label and busy state
            // are always restored.
            btnGenerate.Text = "Generate";
            SetSingleGenerateState(false);
        }
    }

    /// <summary>
    /// A failed result is reported and returned without saving anything. On success the images are
    /// saved to txtOutputDirSingle, shown in the preview, the Preview page is opened and the status
    /// stamped. Exceptions from the services are not caught here and go to the caller's catch.
    /// Print passes showSuccessMessage false so it can show its own message after printing.
    /// </summary>
    private async Task<BarcodeResult?> GenerateAndSaveAsync(BarcodeRequest request,
                                                             bool showSuccessMessage = true)
    {
        var result = await _barcodeService.GenerateAsync(request);

        if (!result.IsSuccess)
        {
            _logger.Warning("Generation failed for {ItemCode}: {Error}",
                            request.Item.ItemCode, result.ErrorMessage);
            MessageBox.Show("Generation failed:\n" + result.ErrorMessage,
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return result;
        }

        // The save comes before the preview, so if saving throws, the preview and page switch are
        // skipped.
        await _fileService.SaveBarcodeImageAsync(result, txtOutputDirSingle.Text);
        DisplaySinglePreview(result);
        ShowPage(NavPage.Preview);

        // The time uses the local clock in 24-hour form, e.g. 14:05:09.
        lblStatusSingle.Text = $"Generated successfully ✓ — {DateTime.Now:HH:mm:ss}";

        if (showSuccessMessage)
            MessageBox.Show(BuildSuccessMessage(result), "Success",
                MessageBoxButtons.OK, MessageBoxIcon.Information);

        return result;
    }

    /// <summary>
    /// Checks run in this order and the first blank field wins. Whitespace-only text counts as
    /// blank. Every other field is optional here.
    /// </summary>
    private bool ValidateSingleForm(out string error)
    {
        if (string.IsNullOrWhiteSpace(txtItemCode.Text))
        {
            error = "Item Code is required.";
            return false;
        }
        if (string.IsNullOrWhiteSpace(txtItemName.Text))
        {
            error = "Item Name is required.";
            return false;
        }
        if (string.IsNullOrWhiteSpace(txtOutputDirSingle.Text))
        {
            error = "Please select an output directory.";
            return false;
        }
        error = string.Empty;
        return true;
    }

    private BarcodeRequest BuildSingleRequest()
    {
        // Label size preset drives per-code pixel dimensions. On any unrecognized combo
        // value, fall back to the default preset rather than throwing.
        var selectedPreset = Utility.Constants.LabelSizePresets.All
            .FirstOrDefault(p => p.Name == cmbLabelSize.SelectedItem?.ToString())
            ?? Utility.Constants.LabelSizePresets.All[3];

        // A hidden optional field gives an empty string, so text left in a control the current
        // domain hides never reaches the request. NdcNumber and CASNumber both read the same
        // txtNdcCas box. Enum.Parse throws on text it doesn't recognize; the ?? defaults apply
        // only when a combo has no selection.
        return new BarcodeRequest
        {
            Item = new InventoryItem
            {
                ItemCode         = txtItemCode.Text.Trim(),
                ItemName         = txtItemName.Text.Trim(),
                BatchNumber      = txtBatchNo.Visible ? txtBatchNo.Text.Trim() : string.Empty,
                ManufacturingDate= txtMfgDate.Visible ? txtMfgDate.Text.Trim() : string.Empty,
                ExpiryDate       = txtExpDate.Visible ? txtExpDate.Text.Trim() : string.Empty,
                Manufacturer     = txtManufacturer.Text.Trim(),
                Quantity         = txtQuantity.Text.Trim(),
                UnitOfMeasure    = txtUom.Text.Trim(),
                NdcNumber        = txtNdcCas.Visible ? txtNdcCas.Text.Trim() : string.Empty,
                CASNumber        = txtNdcCas.Visible ? txtNdcCas.Text.Trim() : string.Empty,
                ColorCode        = txtColorCode.Visible ? txtColorCode.Text.Trim() : string.Empty,
                Color            = txtColor.Visible ? txtColor.Text.Trim() : string.Empty,
                Size             = txtSize.Visible ? txtSize.Text.Trim() : string.Empty,
                MRP              = txtMRP.Visible ? txtMRP.Text.Trim() : string.Empty,
                OurPrice         = txtOurPrice.Visible ? txtOurPrice.Text.Trim() : string.Empty,
                Description      = txtDescription.Text.Trim()
            },
            BarcodeType = Enum.Parse<BusinessEntity.Enums.BarcodeType>(
                              cmbBarcodeType.SelectedItem?.ToString() ?? "Both"),
            Symbology   = Enum.Parse<BusinessEntity.Enums.BarcodeSymbology>(
                              cmbSymbology.SelectedItem?.ToString() ?? "Code128"),
            ImageFormat = Enum.Parse<BusinessEntity.Enums.OutputImageFormat>(
                              cmbImageFormat.SelectedItem?.ToString() ?? "PNG"),
            Domain      = Enum.Parse<BusinessEntity.Enums.IndustryDomain>(
                              cmbDomain.SelectedItem?.ToString() ?? "Pharma"),
            IncludeLabel= chkIncludeLabel.Checked,
            QRCodeMode  = Enum.Parse<BusinessEntity.Enums.QRCodeMode>(
                              cmbQRCodeMode.SelectedItem?.ToString() ?? "MultiValue"),
            BarcodeWidth  = selectedPreset.BarcodeWidth,
            BarcodeHeight = selectedPreset.BarcodeHeight,
            QRCodeSize    = selectedPreset.QRCodeSize,
            SelectedSummaryFieldKeys = GetSelectedSummaryFieldKeys(clbSummaryFields)
        };
    }

    /// <summary>
    /// Builds the QR summary text for printing. It walks the selected domain's catalog fields in
    /// catalog order and keeps those whose key is selected and whose value is not blank. MRP and
    /// OURPRICE values pass through FormatIndianCurrency and get a label prefix; other values are
    /// used as they are. Selecting "ADDITIONAL" then appends each non-blank additional field value
    /// in the item's order. An empty selection gives an empty list.
    /// </summary>
    private static List<string> BuildSummaryDisplayLines(
        InventoryItem item,
        BusinessEntity.Enums.IndustryDomain domain,
        HashSet<string> selectedKeys)
    {
        var lines = new List<string>();

        var domainFields = Utility.Constants.SummaryFieldCatalog.ForDomain(domain);
        foreach (var field in domainFields)
        {
            if (!selectedKeys.Contains(field.Key)) continue;
            var raw = field.ValueSelector(item);
            if (string.IsNullOrWhiteSpace(raw)) continue;
            lines.Add(field.Key switch
            {
                "MRP"      => "MRP Rs. " + Utility.Helpers.CurrencyFormatter.FormatIndianCurrency(raw),
                "OURPRICE" => "Our Price Rs. " + Utility.Helpers.CurrencyFormatter.FormatIndianCurrency(raw),
                _          => raw
            });
        }

        if (selectedKeys.Contains("ADDITIONAL"))
        {
            foreach (var col in item.AdditionalFields)
            {
                if (!string.IsNullOrWhiteSpace(col.Value))
                    lines.Add(col.Value);
            }
        }

        return lines;
    }

    /// <summary>
    /// Follows the same guard, validation and busy handling as Generate, sharing the busy flag.
    /// Generation and saving happen first, without a popup; printing uses the images just produced.
    /// </summary>
    private async void btnPrint_Click(object? sender, EventArgs e)
    {
        if (_isSingleActionBusy) return;
        if (!ValidateSingleForm(out var error))
        {
            MessageBox.Show(error, "Validation Error",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        SetSingleGenerateState(true);
        btnPrint.Text = "Printing...";
        BarcodeRequest? request = null;

        try
        {
            SaveSingleCodeSettings();
            request = BuildSingleRequest();

            _logger.Information("User initiated print for ItemCode: {ItemCode}", request.Item.ItemCode);

            // No "Generated successfully" popup here; the success message follows the print.
            var result = await GenerateAndSaveAsync(request, showSuccessMessage: false);
            // The failure box was already shown by GenerateAndSaveAsync, so here it is only
            // logged, as a Print action.
            if (result is null || !result.IsSuccess)
            {
                LogSingleActivity(
                    BusinessEntity.Enums.ActivityAction.Print,
                    request,
                    "Failed",
                    result?.ErrorMessage ?? "Generation failed.");
                return;
            }

            // Only the QR page carries summary lines; the barcode page prints with none.
            var barcodeSummary = Array.Empty<string>();
            // A request without selected keys is treated as an empty set, so the QR page gets no
            // summary lines.
            var selectedKeys = request.SelectedSummaryFieldKeys ?? new HashSet<string>();
            var qrSummary = BuildSummaryDisplayLines(request.Item, request.Domain, selectedKeys);

            var pages = new List<PrintPage>();
            // One page per non-empty image. The barcode page uses the preset's width and height;
            // the QR page is square at QRCodeSize on both axes.
            if (result.BarcodeImageData is { Length: > 0 })
                pages.Add(new PrintPage
                {
                    ImageData         = result.BarcodeImageData,
                    PixelWidth        = request.BarcodeWidth,
                    PixelHeight       = request.BarcodeHeight,
                    ContentKind       = BusinessEntity.Enums.PrintContentKind.Barcode,
                    EncodedValue      = result.BarcodeValue,
                    Symbology         = request.Symbology,
                    SummaryLines      = barcodeSummary
                });
            if (result.QRCodeImageData is { Length: > 0 })
                pages.Add(new PrintPage
                {
                    ImageData         = result.QRCodeImageData,
                    PixelWidth        = request.QRCodeSize,
                    PixelHeight       = request.QRCodeSize,
                    ContentKind       = BusinessEntity.Enums.PrintContentKind.QRCode,
                    EncodedValue      = result.QRCodeValue,
                    SummaryLines      = qrSummary
                });

            // Reached when the result holds neither image, so there is nothing to send to the
            // printer.
            if (pages.Count == 0)
            {
                MessageBox.Show("Nothing to print.", "Print",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LogSingleActivity(
                    BusinessEntity.Enums.ActivityAction.Print,
                    request,
                    "Failed",
                    "Nothing to print.");
                return;
            }

            // Like the other combos, unknown text throws here and lands in the catch below.
            var strategyType = Enum.Parse<BusinessEntity.Enums.PrintStrategyType>(
                cmbPrintStrategy.SelectedItem?.ToString() ?? "PrintDocument");

            // Copies comes from the numeric control truncated to int. Offsets are millimetres
            // converted to float.
            var context = new Printing.PrintJobContext
            {
                Pages        = pages,
                DocumentName = request.Item.ItemCode + " label",
                Copies       = (int)numPrintCopies.Value,
                OffsetXMm    = (float)numPrintOffsetX.Value,
                OffsetYMm    = (float)numPrintOffsetY.Value
            };

            var strategy = Printing.PrintStrategyFactory.Create(strategyType);
            // A false return covers both a cancelled dialog and a failed print. Both are logged
            // alike and show no success box.
            var ok = strategy.Print(this, context);

            if (!ok)
            {
                LogSingleActivity(
                    BusinessEntity.Enums.ActivityAction.Print,
                    request,
                    "Failed",
                    "Print was cancelled or failed.");
                return;
            }

            // The message is built twice from the same result, so the popup and the log entry
            // carry identical text.
            MessageBox.Show(BuildSuccessMessage(result), "Success",
                MessageBoxButtons.OK, MessageBoxIcon.Information);

            LogSingleActivity(
                BusinessEntity.Enums.ActivityAction.Print,
                request,
                "Success",
                BuildSuccessMessage(result));
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Unexpected error while printing");
            MessageBox.Show("Unexpected error:\n" + ex.Message, "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (request is not null)
                LogSingleActivity(
                    BusinessEntity.Enums.ActivityAction.Print,
                    request,
                    "Failed",
                    ex.Message);
        }
        finally
        {
            btnPrint.Text = "Print";
            SetSingleGenerateState(false);
        }
    }

    /// <summary>
    /// Table rows 0 and 1 are the barcode header and image, and rows 2 and 3 the QR header and
    /// image. With both images the heights are 30, 40, 30, 60. With only a barcode they are 30,
    /// 100, 0, 0. With only a QR code they are 0, 0, 30, 100.
    /// </summary>
    private void DisplaySinglePreview(BarcodeResult result)
    {
        // Suspend layout while the rows are shown, hidden and resized.
        tblPreview.SuspendLayout();

        // The previous image is disposed before it is replaced, so repeated generations don't hold
        // on to old bitmaps.
        picBarcode.Image?.Dispose();
        picBarcode.Image = LoadPreviewImage(result.BarcodeImageData);
        bool hasBarcode = picBarcode.Image is not null;

        picQRCode.Image?.Dispose();
        picQRCode.Image = LoadPreviewImage(result.QRCodeImageData);
        bool hasQr = picQRCode.Image is not null;

        lblBarcodePreview.Visible = hasBarcode;
        picBarcode.Visible        = hasBarcode;
        lblQRPreview.Visible      = hasQr;
        picQRCode.Visible         = hasQr;

        // When an image is missing, collapse its header and image rows so the
        // table doesn't reserve dead space where the image was.
        tblPreview.RowStyles[0].Height = hasBarcode ? 30 : 0;
        tblPreview.RowStyles[1].Height = hasBarcode ? (hasQr ? 40 : 100) : 0;
        tblPreview.RowStyles[2].Height = hasQr ? 30 : 0;
        tblPreview.RowStyles[3].Height = hasQr ? (hasBarcode ? 60 : 100) : 0;

        tblPreview.ResumeLayout(performLayout: true);

        // Forces an immediate repaint once the new layout is applied.
        picBarcode.Refresh();
        picQRCode.Refresh();
    }

    // Converts an encoded image byte buffer into a Format32bppPArgb Bitmap for UI preview.
    private static Image? LoadPreviewImage(byte[]? data)
    {
        if (data is not { Length: > 0 }) return null;
        try
        {
            using var ms = new MemoryStream(data);
            using var source = new Bitmap(ms);
            var copy = new Bitmap(source.Width, source.Height,
                System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

            // Locking the source as Format32bppPArgb converts its pixels to the destination's
            // format. Both locked buffers then share one layout and can be copied byte for byte.
            var srcData = source.LockBits(
                new Rectangle(0, 0, source.Width, source.Height),
                System.Drawing.Imaging.ImageLockMode.ReadOnly,
                System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            var dstData = copy.LockBits(
                new Rectangle(0, 0, copy.Width, copy.Height),
                System.Drawing.Imaging.ImageLockMode.WriteOnly,
                System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            try
            {
                // Stride can be negative for bottom-up bitmaps, hence Abs. At 32 bits per pixel, a
                // 200×100 image has a stride of 800 and copies 80,000 bytes.
                int byteCount = Math.Abs(srcData.Stride) * source.Height;
                var buffer = new byte[byteCount];
                System.Runtime.InteropServices.Marshal.Copy(srcData.Scan0, buffer, 0, byteCount);
                System.Runtime.InteropServices.Marshal.Copy(buffer, 0, dstData.Scan0, byteCount);
            }
            finally
            {
                // Both bitmaps are unlocked even if a copy throws; the outer catch then logs the
                // failure and returns null.
                source.UnlockBits(srcData);
                copy.UnlockBits(dstData);
            }
            return copy;
        }
        catch (Exception ex)
        {
            Log.Warning(ex, "LoadPreviewImage failed, length={Len}", data.Length);
            return null;
        }
    }

    /// <summary>
    /// Shared by Generate and Print. The flag is the only re-entry guard, and the wait cursor is
    /// the only visible busy cue here.
    /// </summary>
    private void SetSingleGenerateState(bool busy)
    {
        _isSingleActionBusy = busy;
        Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
    }

    /// <summary>
    /// The first line always names the item. A path line is added only when that file path is
    /// non-empty, e.g. a QR-only result gives two lines.
    /// </summary>
    private string BuildSuccessMessage(BarcodeResult result)
    {
        var lines = new List<string> { "Item: " + result.ItemCode + " — " + result.ItemName };
        if (!string.IsNullOrEmpty(result.BarcodeFilePath))
            lines.Add("Barcode: " + result.BarcodeFilePath);
        if (!string.IsNullOrEmpty(result.QRCodeFilePath))
            lines.Add("QR Code: " + result.QRCodeFilePath);
        return string.Join(Environment.NewLine, lines);
    }

    // ══════════════════════════════════════════════════════════════════════════
    // BATCH TAB HANDLERS
    // ══════════════════════════════════════════════════════════════════════════

    private void btnBrowseExcel_Click(object? sender, EventArgs e)
    {
        // Only .xlsx files are offered.
        using var dlg = new OpenFileDialog
        {
            Title  = "Select Excel Inventory File",
            Filter = "Excel Files|*.xlsx",
            FilterIndex = 1
        };
        if (dlg.ShowDialog() == DialogResult.OK)
            txtExcelFile.Text = dlg.FileName;
    }

    private void btnBrowseOutputBatch_Click(object? sender, EventArgs e)
    {
        using var dlg = new FolderBrowserDialog
        {
            Description     = "Select output directory for batch barcode images"
        };
        if (dlg.ShowDialog() == DialogResult.OK)
            txtOutputDirBatch.Text = dlg.SelectedPath;
    }

    /// <summary>
    /// Import runs on every change to the text, including the path set by btnBrowseExcel_Click.
    /// Typing a path by hand starts an import attempt on each keystroke. Clearing the box resets
    /// the imported list, the grid and both batch selectors.
    /// </summary>
    private async void txtExcelFile_TextChanged(object? sender, EventArgs e)
    {
        if (_isBatchBusy) return;
        if (string.IsNullOrWhiteSpace(txtExcelFile.Text))
        {
            _importedItems = new List<InventoryItem>();
            gridInventory.DataSource = null;
            clbSummaryFieldsBatch.Items.Clear();
            cmbCopiesColumnBatch.Items.Clear();
            lblBatchStatus.Text = string.Empty;
            return;
        }

        SetBatchImportState(true);
        lblBatchStatus.Text = "Importing...";

        try
        {
            // The grid is bound to the same list that batch generation later reads.
            _importedItems = (await _excelService.ImportAsync(txtExcelFile.Text)).ToList();
            gridInventory.DataSource = _importedItems;
            lblBatchStatus.Text = $"Imported {_importedItems.Count} items ✓";

            if (_importedItems.Count > 0)
            {
                // The summary checklist and copies dropdown are built from the first row only.
                PopulateBatchSummaryFieldChecklist(clbSummaryFieldsBatch, _importedItems[0]);
                PopulateCopiesColumnDropdown(cmbCopiesColumnBatch, _importedItems[0]);
            }
            else
            {
                clbSummaryFieldsBatch.Items.Clear();
                cmbCopiesColumnBatch.Items.Clear();
            }

            _logger.Information("Imported {Count} items from Excel for batch processing", _importedItems.Count);
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Excel import failed for: {File}", txtExcelFile.Text);
            MessageBox.Show("Import failed:\n" + ex.Message, "Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            // _importedItems is only reassigned after a successful import, so a failed import
            // leaves the previous list and grid in place.
            lblBatchStatus.Text = "Import failed.";
        }
        finally { SetBatchImportState(false); }
    }

    private async void btnGenerateBatch_Click(object? sender, EventArgs e)
    {
        if (_isBatchBusy) return;
        // Blocks generation before anything has been imported, or after the path was cleared.
        if (_importedItems.Count == 0)
        {
            MessageBox.Show("No items imported. Please import an Excel file first.",
                "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (string.IsNullOrWhiteSpace(txtOutputDirBatch.Text))
        {
            MessageBox.Show("Please select an output directory.", "Validation",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        SetBatchGenerateState(true);
        progressBar.Value = 0;
        lblBatchStatus.Text = "Generating...";

        try
        {
            SaveBatchCodeSettings();

            // Settings are read once and shared by every request. Unknown combo text throws and is
            // reported by the catch.
            var barcodeType  = Enum.Parse<BusinessEntity.Enums.BarcodeType>(
                                    cmbBarcodeTypeBatch.SelectedItem?.ToString() ?? "Both");
            var symbology    = Enum.Parse<BusinessEntity.Enums.BarcodeSymbology>(
                                    cmbSymbologyBatch.SelectedItem?.ToString() ?? "Code128");
            var imageFormat  = Enum.Parse<BusinessEntity.Enums.OutputImageFormat>(
                                    cmbImageFormatBatch.SelectedItem?.ToString() ?? "PNG");
            var qrMode       = Enum.Parse<BusinessEntity.Enums.QRCodeMode>(
                                    cmbQRCodeModeBatch.SelectedItem?.ToString() ?? "MultiValue");
            var labelSize    = Utility.Constants.LabelSizePresets.All
                                .FirstOrDefault(p => p.Name == cmbLabelSizeBatch.SelectedItem?.ToString())
                                ?? Utility.Constants.LabelSizePresets.All[3];
            var summaryFieldKeys = GetSelectedSummaryFieldKeys(clbSummaryFieldsBatch);

            // Select is lazy: requests are created only when the service enumerates the sequence.
            // All of them share the same item settings and the same summaryFieldKeys set instance.
            var requests = _importedItems.Select(item => new BarcodeRequest
            {
                Item          = item,
                BarcodeType   = barcodeType,
                Symbology     = symbology,
                ImageFormat   = imageFormat,
                IncludeLabel  = chkIncludeLabelBatch.Checked,
                QRCodeMode    = qrMode,
                BarcodeWidth  = labelSize.BarcodeWidth,
                BarcodeHeight = labelSize.BarcodeHeight,
                QRCodeSize    = labelSize.QRCodeSize,
                SelectedSummaryFieldKeys = summaryFieldKeys
            });

            // Progress created on the UI thread posts its callbacks back to it. Generation fills
            // the first half of the bar, so p = 60 shows 30, and integer division turns 99 into
            // 49.
            var generateProgress = new Progress<int>(p =>
            {
                progressBar.Value = p / 2;
                lblBatchStatus.Text = $"Generating... {p}%";
            });

            var results = (await _barcodeService.GenerateBatchAsync(requests,
                               generateProgress)).ToList();

            // Saving fills the second half, so p = 50 shows 75 and p = 100 shows 100.
            var saveProgress = new Progress<int>(p =>
            {
                progressBar.Value = 50 + p / 2;
                lblBatchStatus.Text = $"Saving... {p}%";
            });

            await _fileService.SaveBatchAsync(results, txtOutputDirBatch.Text, saveProgress);

            var success = results.Count(r => r.IsSuccess);
            var failed  = results.Count(r => !r.IsSuccess);
            // Set explicitly so the bar ends full whatever the last reported progress was.
            progressBar.Value   = 100;
            lblBatchStatus.Text = $"Done: {success} generated, {failed} failed ✓";

            _logger.Information("Batch complete. Success: {Success}, Failed: {Failed}", success, failed);

            MessageBox.Show(
                $"Batch generation complete.\n\nGenerated: {success}\nFailed: {failed}" +
                $"\nOutput: {txtOutputDirBatch.Text}",
                "Batch Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // All succeeded gives Success, none succeeded gives Failed, and a mix such as 8 and 2
            // gives PartialSuccess.
            LogBatchActivity(
                BusinessEntity.Enums.ActivityAction.Generate,
                results.Count,
                failed == 0 ? "Success" : success == 0 ? "Failed" : "PartialSuccess",
                $"Generated: {success}, Failed: {failed}");
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Batch generation failed");
            MessageBox.Show("Batch generation failed:\n" + ex.Message,
                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            lblBatchStatus.Text = "Batch failed.";

            // Logs the count of imported items, since no result count exists once an exception
            // escapes.
            LogBatchActivity(
                BusinessEntity.Enums.ActivityAction.Generate,
                _importedItems.Count,
                "Failed",
                ex.Message);
        }
        finally
        {
            SetBatchGenerateState(false);
        }
    }

    /// <summary>
    /// Same rules as BuildSummaryDisplayLines, except that it walks the whole summary field catalog
    /// instead of one domain's subset. The output order follows the catalog order, and "ADDITIONAL"
    /// values come last.
    /// </summary>
    private static List<string> BuildBatchSummaryDisplayLines(InventoryItem item, HashSet<string> selectedKeys)
    {
        var lines = new List<string>();

        foreach (var field in Utility.Constants.SummaryFieldCatalog.All)
        {
            if (!selectedKeys.Contains(field.Key)) continue;
            var raw = field.ValueSelector(item);
            if (string.IsNullOrWhiteSpace(raw)) continue;
            lines.Add(field.Key switch
            {
                "MRP"      => "MRP Rs. " + Utility.Helpers.CurrencyFormatter.FormatIndianCurrency(raw),
                "OURPRICE" => "Our Price Rs. " + Utility.Helpers.CurrencyFormatter.FormatIndianCurrency(raw),
                _          => raw
            });
        }

        if (selectedKeys.Contains("ADDITIONAL"))
        {
            foreach (var col in item.AdditionalFields)
            {
                if (!string.IsNullOrWhiteSpace(col.Value))
                    lines.Add(col.Value);
            }
        }

        return lines;
    }
}
