/*
 * Drives the batch tab and the date and price text boxes of the main window. The batch print
 * handler reads its settings from the combo boxes on the UI thread and builds one request per
 * imported item. It then awaits generation and saving, which share one progress bar split into two
 * halves, turns each successful result into barcode and QR pages repeated per copy, and hands them
 * to a print strategy chosen by name, logging the outcome on every path. A shared _isBatchBusy
 * flag blocks re-entry until the finally block clears it. The date handlers pass _justTypedDigit
 * from KeyPress to TextChanged, and both date and currency TextChanged handlers set an updating
 * flag around their own Text writes so a reformat does not re-trigger itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Serilog;
using Syncfusion.Windows.Forms;
using Utility.Constants;
using Utility.Helpers;
using BusinessEntity.Enums;
using BusinessEntity.Interfaces.UI;
using BusinessEntity.Models.UI;
using BarcodeAppUI.Printing;

namespace BarcodeAppUI.Forms
{
    /// <summary>
    /// Main application window — three tabs:
    ///   Tab 1: Single  — enter one product, generate + preview barcode/QR
    ///   Tab 2: Batch   — import Excel, generate all, save to disk
    ///   Tab 3: Settings — define which columns are exported
    /// All BL operations run on background threads (await) so the UI stays responsive.
    /// </summary>
    public partial class MainForm : Form
    {
        // ────────────────────────────────────────────────────────────────────────────
        // BATCH TAB logic
        // ────────────────────────────────────────────────────────────────────────────

        /// <summary>
        /// Generates barcodes/QR for every imported item, saves them to disk and prints the labels.
        /// Generation and saving are awaited so the UI stays responsive.
        /// </summary>
        private async void btnPrintBatch_Click(object sender, EventArgs e)
        {
            // Prevent double-clicks or re-entrancy while a batch is already running.
            if (_isBatchBusy) return;

            // An empty import stops here before the busy flag is set, so there is no state to
            // undo.
            if (_importedItems.Count == 0)
            {
                MessageBox.Show(
                    "No items imported. Please import an Excel file first.",
                    "Validation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // Only checks that the path is not blank; a folder that cannot be written fails in the
            // save step and lands in the catch block.
            if (string.IsNullOrWhiteSpace(txtOutputDirBatch.Text))
            {
                MessageBox.Show(
                    "Please select an output directory.",
                    "Validation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // From here on the finally block always restores the button text and clears the busy
            // flag, including after the early returns inside try.
            SetBatchGenerateState(busy: true);
            btnPrintBatch.Text = "Printing...";
            progressBar.Value = 0;
            lblBatchStatus.Text = "Generating...";

            try
            {
                // Runs before any setting is read; if it throws, generation is skipped and the
                // catch block reports the batch as failed.
                SaveBatchCodeSettings();

                // Read all UI-bound settings on the UI thread before the background work starts.
                BarcodeType barcodeType = Enum.Parse<BarcodeType>(
                    cmbBarcodeTypeBatch.SelectedItem?.ToString() ?? "Both");

                // Each combo's selected text is parsed by name, and a null selection falls back to
                // the given default name; text that matches no enum member makes Enum.Parse throw
                // into the catch block.
                BarcodeSymbology symbology = Enum.Parse<BarcodeSymbology>(
                    cmbSymbologyBatch.SelectedItem?.ToString() ?? "Code128");

                OutputImageFormat imageFormat = Enum.Parse<OutputImageFormat>(
                    cmbImageFormatBatch.SelectedItem?.ToString() ?? "PNG");

                QRCodeMode qrMode = Enum.Parse<QRCodeMode>(
                    cmbQRCodeModeBatch.SelectedItem?.ToString() ?? "MultiValue");

                // Matches a preset whose Name equals the selected text; with no selection or no
                // match it falls back to the element at index 3 of LabelSizePresets.All.
                LabelSizePreset labelSize = LabelSizePresets.All.FirstOrDefault(p =>
                    p.Name == cmbLabelSizeBatch.SelectedItem?.ToString())
                    ?? LabelSizePresets.All[3];

                // One key set is shared by every request and is reused later to build the QR
                // summary lines.
                HashSet<string> summaryFieldKeys = GetSelectedSummaryFieldKeys(clbSummaryFieldsBatch);

                // Build one BarcodeRequest per imported inventory item using the current UI settings.
                List<BarcodeRequest> requests = _importedItems.Select(item => new BarcodeRequest
                {
                    Item = item,
                    BarcodeType = barcodeType,
                    Symbology = symbology,
                    ImageFormat = imageFormat,
                    IncludeLabel = chkIncludeLabelBatch.Checked,
                    QRCodeMode = qrMode,
                    BarcodeWidth = labelSize.BarcodeWidth,
                    BarcodeHeight = labelSize.BarcodeHeight,
                    QRCodeSize = labelSize.QRCodeSize,
                    SelectedSummaryFieldKeys = summaryFieldKeys
                }).ToList();

                // Stage 1 — generate all barcodes and QR codes concurrently.
                // Progress bar fills from 0-50% during this phase.
                var generateProgress = new Progress<int>(p =>
                {
                    // Maps generation progress 0-100 onto the first half of the bar with integer
                    // division, so p = 75 gives 37; Progress<T> posts this callback to the UI
                    // context captured when it was created, so touching controls here is allowed.
                    progressBar.Value = p / 2;
                    lblBatchStatus.Text = $"Generating... {p}%";
                });

                // Materialised to a list so it can be indexed alongside requests; the print loop
                // pairs results[i] with requests[i] by position.
                List<BarcodeResult> results = (await _barcodeService.GenerateBatchAsync(requests, generateProgress)).ToList();

                // Stage 2 — write the generated images to disk.
                // Progress bar fills from 50-100% during this phase.
                var saveProgress = new Progress<int>(p =>
                {
                    // Second half of the bar: p = 40 gives 50 + 20 = 70, and p = 100 gives 100.
                    progressBar.Value = 50 + p / 2;
                    lblBatchStatus.Text = $"Saving... {p}%";
                });

                // Saving completes before any page is built, so an exception here means nothing is
                // printed.
                await _fileService.SaveBatchAsync(results, txtOutputDirBatch.Text, saveProgress);

                // --- Print the batch labels -----------------------------------------
                // Generation and saving are done at this point, so the successful results
                // go straight into the print step without re-encoding anything.
                progressBar.Value = 100;

                // Pages are ordered item by item, and within each copy the barcode page comes
                // before its QR page.
                var allPages = new List<PrintPage>();

                for (int i = 0; i < results.Count; i++)
                {
                    BarcodeResult result = results[i];
                    // Failed results add no pages but are still counted in failedCount below.
                    if (!result.IsSuccess) continue;

                    // Built once per item, outside the copy loop, so every QR page for that item
                    // shares the same list.
                    List<string> qrSummaryLines = BuildBatchSummaryDisplayLines(
                        requests[i].Item, summaryFieldKeys);

                    // A Copies value of zero or below still prints one copy; Copies = 3 with both
                    // images present gives six pages for that item.
                    int copies = Math.Max(1, requests[i].Item.Copies);

                    // Print one barcode image AND one QR code image per copy.
                    for (int copy = 0; copy < copies; copy++)
                    {
                        // Each image is checked on its own, so a result may add only a barcode
                        // page, only a QR page, or none.
                        byte[]? barcodeData = result.BarcodeImageData;
                        if (barcodeData != null && barcodeData.Length > 0)
                        {
                            // Barcode pages carry the symbology and no summary lines, and their
                            // size comes from the label preset rather than from the image itself.
                            allPages.Add(new PrintPage
                            {
                                ImageData = result.BarcodeImageData,
                                PixelWidth = labelSize.BarcodeWidth,
                                PixelHeight = labelSize.BarcodeHeight,
                                ContentKind = PrintContentKind.Barcode,
                                EncodedValue = result.BarcodeValue,
                                Symbology = symbology,
                                SummaryLines = Array.Empty<string>()
                            });
                        }

                        byte[]? qrData = result.QRCodeImageData;
                        if (qrData != null && qrData.Length > 0)
                        {
                            // QR pages are square at the preset's QRCodeSize and carry the item's
                            // summary lines; no symbology is set on them.
                            allPages.Add(new PrintPage
                            {
                                ImageData = result.QRCodeImageData,
                                PixelWidth = labelSize.QRCodeSize,
                                PixelHeight = labelSize.QRCodeSize,
                                ContentKind = PrintContentKind.QRCode,
                                EncodedValue = result.QRCodeValue,
                                SummaryLines = qrSummaryLines
                            });
                        }
                    }
                }

                // Both counts cover all results, so successCount plus failedCount equals
                // results.Count.
                int successCount = results.Count(r => r.IsSuccess);
                int failedCount = results.Count(r => !r.IsSuccess);

                // Set before printing, so the label reports the generation counts even if printing
                // below is cancelled.
                lblBatchStatus.Text = $"Done: {successCount} generated, {failedCount} failed ✓";

                // Reached when every result failed or no successful result had image data; files
                // already saved stay on disk.
                if (allPages.Count == 0)
                {
                    MessageBox.Show(
                        "Nothing to print.",
                        "Print",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    // Logs results.Count as the item count with status Failed.
                    LogBatchActivity(ActivityAction.Print, results.Count, "Failed", "Nothing to print.");
                    return;
                }

                // Parsed only after pages exist, so an unknown strategy name throws into the catch
                // block after the files are already saved.
                PrintStrategyType strategyType = Enum.Parse<PrintStrategyType>(
                    cmbPrintStrategyBatch.SelectedItem?.ToString() ?? "PrintDocument");

                // Copies is 1 because per-item repetition is already built into the page list.
                var printJob = new PrintJobContext
                {
                    Pages = allPages,
                    DocumentName = "Batch labels",
                    Copies = 1
                };

                // A false return is treated as cancelled or failed: it is logged, no completion
                // message is shown, and the finally block resets the button.
                if (!PrintStrategyFactory.Create(strategyType).Print(this, printJob))
                {
                    LogBatchActivity(ActivityAction.Print, results.Count, "Failed", "Print was cancelled or failed.");
                    return;
                }

                MessageBox.Show(
                    $"Batch print complete.\n\nGenerated: {successCount}\nFailed: {failedCount}\nOutput: {txtOutputDirBatch.Text}",
                    "Batch Complete",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                // Status is Success when nothing failed, Failed when nothing succeeded and
                // PartialSuccess otherwise; for example, 8 generated and 2 failed logs
                // PartialSuccess.
                LogBatchActivity(ActivityAction.Print, results.Count,
                    failedCount == 0
                        ? "Success"
                        : successCount == 0 ? "Failed" : "PartialSuccess",
                    $"Generated: {successCount}, Failed: {failedCount}");
            }
            catch (Exception ex)
            {
                // Any exception from settings, parsing, generation, saving, page building or
                // printing ends up here.
                _logger.Error(ex, "Batch print failed");

                MessageBox.Show(
                    "Batch print failed:\n" + ex.Message,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                lblBatchStatus.Text = "Batch failed.";

                // Uses the imported item count, since results may not exist yet when the failure
                // happened.
                LogBatchActivity(ActivityAction.Print, _importedItems.Count, "Failed", ex.Message);
            }
            finally
            {
                btnPrintBatch.Text = "Print All";
                SetBatchGenerateState(busy: false);
            }
        }

        /// <summary>
        /// Marks the batch tab as busy or idle during an import and
        /// switches the cursor to WaitCursor while busy.
        /// </summary>
        private void SetBatchImportState(bool busy)
        {
            // Sets the same flag the print handler checks, so an import in progress also blocks a
            // batch print.
            _isBatchBusy = busy;

            Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// Marks the batch tab as busy or idle during generate/print and
        /// switches the cursor to WaitCursor while busy.
        /// </summary>
        private void SetBatchGenerateState(bool busy)
        {
            // Clearing the flag here is what lets the next print click pass the guard at the top
            // of the handler.
            _isBatchBusy = busy;

            Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
        }

        #region Date Textbox Events


        // ────────────────────────────────────────────────────────────────────────────
        // DATE textbox — live formats "27072017" into "27/07/2017" as user types.
        // Auto-inserts "/" after day and month but user can always backspace over it.
        // On Leave validates it is a real DD/MM/YYYY date.
        // ────────────────────────────────────────────────────────────────────────────

        private void DateTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allow control characters (Backspace, Delete, Tab, etc.).
            if (char.IsControl(e.KeyChar))
            {
                // Clears the flag so that a Backspace which changes the text does not lead
                // TextChanged to insert a separator.
                _justTypedDigit = false;
                return;
            }

            // Allow digits only — block letters and symbols.
            if (!char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                _justTypedDigit = false;
                return;
            }

            // KeyPress fires before the character is inserted, so the next TextChanged reads this
            // flag and resets it.
            _justTypedDigit = true;
        }

        /// <summary>
        /// Auto-inserts "/" after the second and fifth characters
        /// so the textbox shows "27/07/2017" as the user types digits
        /// without needing to press the "/" key manually.
        /// Only inserts a separator when the user just typed a digit —
        /// so pressing Backspace over "/" will not immediately reinsert it.
        /// </summary>
        private void DateTextBox_TextChanged(object sender, EventArgs e)
        {
            // Set while this handler appends "/", so the TextChanged raised by that append returns
            // at once.
            if (_updatingDate) return;
            if (!_justTypedDigit)
                return;

            // Reset first so that only one TextChanged is handled per typed digit.
            _justTypedDigit = false;

            var tb = (TextBox)sender;
            // After a digit is inserted the caret sits just past it; typing "2" then "7" leaves it
            // at 2.
            int cursor = tb.SelectionStart;

            // After typing the 2nd digit (day),  insert "/" at position 2 → "27/"
            // After typing the 4th digit (month), insert "/" at position 5 → "27/07/"
            if (cursor == 2 || cursor == 5)
            {
                // Digits typed mid-text get no separator; only appending at the end builds
                // "27/07/".
                if (cursor == tb.Text.Length) // only when cursor is at the end
                {
                    _updatingDate = true;
                    tb.Text += "/";
                    // Setting Text moves the caret to the start, so it is put back one past its
                    // old position.
                    tb.SelectionStart = cursor + 1; // move cursor past the "/"
                    _updatingDate = false;
                }
            }
        }

        /// <summary>
        /// Validates the date on focus-leave.
        /// If the text is a complete dd/MM/yyyy date it stays.
        /// If incomplete or invalid it clears the box and shows a warning.
        /// </summary>
        private void DateTextBox_Leave(object sender, EventArgs e)
        {
            // The format is exact: "1/7/2017" fails because dd and MM need two digits, and
            // "31/02/2025" fails because that day does not exist.
            var tb = (TextBox)sender;

            // Empty is fine — date is optional.
            if (string.IsNullOrWhiteSpace(tb.Text))
                return;

            // Try to parse dd/MM/yyyy strictly.
            if (!DateTime.TryParseExact(
                    tb.Text.Trim(),
                    "dd/MM/yyyy",
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None,
                    out _))
            {
                // Clear the wrong value.
                tb.Text = string.Empty;

                // The box is already empty when this shows, so a second Leave on it returns at the
                // blank check.
                MessageBox.Show(
                    "Please enter a valid date in dd/MM/yyyy format (e.g. 25/06/2025).",
                    "Invalid Date",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                // Put focus back so the user can retype immediately.
                tb.Focus();
            }
        }

        #endregion

        #region Currency Textbox Events

        // ────────────────────────────────────────────────────────────────────────────
        // CURRENCY textbox — live Indian comma grouping as the user types
        // (e.g. 1234567 → 12,34,567). Only digits and one decimal point allowed.
        // ────────────────────────────────────────────────────────────────────────────

        private void CurrencyTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Let control characters through for backspace/delete/navigation keys.
            if (char.IsControl(e.KeyChar))
                return;

            // Allow digits.
            if (char.IsDigit(e.KeyChar))
                return;

            // Allow a single decimal point — only if the textbox doesn't already have one.
            var tb = (TextBox)sender;
            // Only one '.' is allowed; because the check reads the current text, a '.' is accepted
            // again once the existing one is deleted.
            if (e.KeyChar == '.' && !tb.Text.Contains('.'))
                return;

            // Block everything else (letters, symbols, extra decimal points).
            e.Handled = true;
        }

        /// <summary>
        /// Re-formats the full text into Indian comma grouping on every change.
        /// The digit position is stored before formatting so redistributed commas —
        /// or removed leading zeros — cannot leave the cursor in the wrong place.
        /// </summary>
        private void CurrencyTextBox_TextChanged(object sender, EventArgs e)
        {
            // Set while this handler writes Text, so the nested TextChanged raised by that write
            // is ignored.
            if (_updatingCurrency)
                return;

            var tb = (TextBox)sender;

            // Count how many digits sit before the cursor so the caret can be
            // re-anchored to the equivalent position after formatting —
            // independent of how many commas/leading zeros
            // the Indian-comma formatter inserts or removes around that point.
            int caretDigitIndex = tb.Text
                .Take(tb.SelectionStart)
                .Count(char.IsDigit);

            // The grouping rules live in CurrencyFormatter.FormatLiveInput; this handler only
            // re-places the caret afterwards.
            string formatted = CurrencyFormatter.FormatLiveInput(tb.Text);

            // Returning when nothing changed avoids a Text write that would move the caret.
            if (formatted == tb.Text)
                return;

            _updatingCurrency = true;

            // This assignment raises TextChanged again, which returns at the flag check above.
            tb.Text = formatted;

            // Walk the new text forward, stopping once the same number of digits
            // have been passed — places the cursor at the correct
            // editing position.
            int position = 0;
            int digitsSeen = 0;

            // If "12345" with the caret after the 5 (caretDigitIndex 5) is formatted as "12,345",
            // the walk passes 1, 2, the comma, 3, 4 and 5 and stops at position 6, right after the
            // 5.
            while (position < formatted.Length && digitsSeen < caretDigitIndex)
            {
                if (char.IsDigit(formatted[position]))
                    digitsSeen++;

                position++;
            }

            // A caret at the very start (caretDigitIndex 0) stays at 0; if the formatted text
            // holds fewer digits, the caret ends at the text's end.
            tb.SelectionStart = position;

            _updatingCurrency = false;
        }

        /// <summary>
        /// On leave, forces the full Indian-comma format onto whatever is
        /// sitting in the textbox so the final value is always
        /// exactly what <see cref="CurrencyFormatter.FormatIndianCurrency"/>
        /// produces (e.g. "12,34,567"),
        /// regardless of whether the live re-format already applied it.
        /// </summary>
        private void CurrencyTextBox_Leave(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;

            // Leave empty fields as-is — the price fields are optional.
            if (string.IsNullOrWhiteSpace(tb.Text))
                return;

            // This write raises TextChanged, so the live formatter also runs over the final value
            // unless it returns the same text.
            tb.Text = CurrencyFormatter.FormatIndianCurrency(tb.Text.Trim());
        }

        #endregion

        #region Cleanup

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Disposes the preview images explicitly; the null-conditional skips a preview that
            // has no image.
            picBarcode.Image?.Dispose();
            picQRCode.Image?.Dispose();

            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is null when none were added.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
