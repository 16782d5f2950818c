/*
 * The main window's folder choice, summary checklists, copies column, saved code settings,
 * activity log and its two grids.
 */
using System.Text.Json;
using BusinessEntity.Enums;
using BusinessEntity.Models.UI;
using Syncfusion.Windows.Forms.Tools;
using Utility.Constants;

namespace BarcodeAppUI.Forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Handles the main window's output folder choice, the summary field checklists and copies
        /// column built from the catalog and the first imported row, the saved code settings, and
        /// the activity log with its two grids. Checklist and dropdown entries are SummaryFieldItem
        /// objects, so the controls show display text while the code reads Key for selection and
        /// copies mapping. BuildSingleCodeSettings and BuildBatchCodeSettings are generic, which
        /// lets the same combo reads produce either a CodeSettings to save or an ActivityLogEntry
        /// to log. Log writes go through AddActivity, which catches and logs any exception from the
        /// store; the quick range combo and Search both reload the grid through LoadActivityLog.
        /// </summary>
        private void btnBrowseOutputSingle_Click(object? sender, EventArgs e)
        {
            // The using declaration disposes the dialog when the handler returns.
            using var dlg = new FolderBrowserDialog
            {
                Description = "Select output directory for barcode images"
            };
            // Cancelling the dialog leaves the current path in the text box unchanged.
            if (dlg.ShowDialog() == DialogResult.OK)
                txtOutputDirSingle.Text = dlg.SelectedPath;
        }

        /// <summary>
        /// Lists the domain's fields, all checked; with includeAdditional the extra spreadsheet
        /// columns follow as the one "ADDITIONAL" entry.
        /// </summary>
        private void PopulateSummaryFieldChecklist(CheckedListBox checklist, IndustryDomain domain, bool includeAdditional)
        {
            checklist.Items.Clear();
            // The true argument adds each entry already checked, so every field is selected until
            // the user unticks it.
            foreach (var field in SummaryFieldCatalog.ForDomain(domain))
                checklist.Items.Add(new SummaryFieldItem(field.Key, field.DisplayName), true);
            // "ADDITIONAL" is one entry standing for all extra columns, not one entry per column.
            if (includeAdditional)
                checklist.Items.Add(new SummaryFieldItem("ADDITIONAL", "Additional Columns"), true);
        }

        /// <summary>
        /// Lists the fields the first imported row fills, then one "ADDITIONAL" entry standing for
        /// its extra columns, all checked.
        /// </summary>
        private void PopulateBatchSummaryFieldChecklist(CheckedListBox checklist, InventoryItem firstItem)
        {
            checklist.Items.Clear();
            // Only the first row is inspected, so a field that is blank there but filled in later
            // rows is not offered.
            foreach (var field in SummaryFieldCatalog.All.Where(f => !string.IsNullOrWhiteSpace(f.ValueSelector(firstItem))))
                checklist.Items.Add(new SummaryFieldItem(field.Key, field.DisplayName), true);
            if (firstItem.AdditionalFields.Count > 0)
                checklist.Items.Add(new SummaryFieldItem("ADDITIONAL", "Additional: " + string.Join(", ", firstItem.AdditionalFields.Keys)), true);
        }

        private static HashSet<string> GetSelectedSummaryFieldKeys(CheckedListBox checklist)
        {
            // Unchecked entries are left out, and an empty or fully unchecked list gives an empty
            // set.
            return new HashSet<string>(checklist.CheckedItems.OfType<SummaryFieldItem>().Select(i => i.Key));
        }

        /// <summary>
        /// Offers the first row's filled columns, catalog fields by key and extra columns by header.
        /// </summary>
        private void PopulateCopiesColumnDropdown(ComboBoxAdv dropdown, InventoryItem firstItem)
        {
            dropdown.Items.Clear();
            foreach (var field in SummaryFieldCatalog.All.Where(f => !string.IsNullOrWhiteSpace(f.ValueSelector(firstItem))))
                dropdown.Items.Add(new SummaryFieldItem(field.Key, field.DisplayName));
            // Extra columns use their header as both key and display text, which is how
            // ApplyCopiesColumnMapping finds them in AdditionalFields.
            foreach (var column in firstItem.AdditionalFields.Keys)
                dropdown.Items.Add(new SummaryFieldItem(column, column));
        }

        /// <summary>
        /// Sets each imported item's Copies from the chosen column; anything but a positive whole
        /// number gives 1.
        /// </summary>
        private void ApplyCopiesColumnMapping(string columnKey)
        {
            // A catalog key is tried first; a null field means the key is an extra column header.
            var field = SummaryFieldCatalog.All.FirstOrDefault(f => f.Key == columnKey);
            foreach (var item in _importedItems)
            {
                // An item that lacks the extra column reads as an empty string and so gets one
                // copy.
                string value = field != null
                    ? field.ValueSelector(item)
                    : item.AdditionalFields.TryGetValue(columnKey, out var extra) ? extra : string.Empty;
                // " 3 " gives 3 after Trim, while "0", "-2", "2.5", blank or null all fail the
                // check and give 1.
                item.Copies = int.TryParse(value?.Trim(), out var copies) && copies > 0 ? copies : 1;
            }
            // Copies is written straight onto the items, so the grid is refreshed to show the new
            // values.
            gridInventory.Refresh();
        }

        private static T ParseSelected<T>(ComboBox combo, T fallback) where T : struct
        {
            // Unlike the Enum.Parse calls in the batch print handler, a null or unmatched
            // selection returns the fallback instead of throwing.
            return Enum.TryParse(combo.SelectedItem?.ToString(), out T value) ? value : fallback;
        }

        /// <summary>
        /// The page's choices as saved settings, or as the start of an activity entry, which
        /// carries the same fields.
        /// </summary>
        private T BuildSingleCodeSettings<T>() where T : CodeSettings, new()
        {
            return new T
            {
                Domain = ParseSelected(cmbDomain, IndustryDomain.Pharma),
                BarcodeType = ParseSelected(cmbBarcodeType, BarcodeType.QRCode),
                Symbology = ParseSelected(cmbSymbology, BarcodeSymbology.Code128),
                ImageFormat = ParseSelected(cmbImageFormat, OutputImageFormat.PNG),
                QRCodeMode = ParseSelected(cmbQRCodeMode, QRCodeMode.MultiValue),
                IncludeLabel = chkIncludeLabel.Checked,
                LabelSizeName = cmbLabelSize.SelectedItem?.ToString() ?? string.Empty,
                PrintStrategy = ParseSelected(cmbPrintStrategy, PrintStrategyType.PrintDocument),
                PrintOffsetX = numPrintOffsetX.Value,
                PrintOffsetY = numPrintOffsetY.Value,
                PrintCopies = (int)numPrintCopies.Value
            };
        }

        /// <summary>
        /// The batch page's own choices over the single page's; domain, offsets and copies exist
        /// only on the single page.
        /// </summary>
        private T BuildBatchCodeSettings<T>() where T : CodeSettings, new()
        {
            // Domain, print offsets and copies stay as read from the single page; every other
            // field is overwritten below from the batch controls.
            var settings = BuildSingleCodeSettings<T>();
            settings.BarcodeType = ParseSelected(cmbBarcodeTypeBatch, BarcodeType.QRCode);
            settings.Symbology = ParseSelected(cmbSymbologyBatch, BarcodeSymbology.Code128);
            settings.ImageFormat = ParseSelected(cmbImageFormatBatch, OutputImageFormat.PNG);
            settings.QRCodeMode = ParseSelected(cmbQRCodeModeBatch, QRCodeMode.MultiValue);
            settings.IncludeLabel = chkIncludeLabelBatch.Checked;
            settings.LabelSizeName = cmbLabelSizeBatch.SelectedItem?.ToString() ?? string.Empty;
            settings.PrintStrategy = ParseSelected(cmbPrintStrategyBatch, PrintStrategyType.PrintDocument);
            return settings;
        }

        private void SaveSingleCodeSettings() => _codeSettingsBl.SaveCodeSettings(BuildSingleCodeSettings<CodeSettings>());

        /// <summary>
        /// Both savers store a full CodeSettings, so a batch save also records the single page's
        /// domain, offsets and copies.
        /// </summary>
        private void SaveBatchCodeSettings() => _codeSettingsBl.SaveCodeSettings(BuildBatchCodeSettings<CodeSettings>());

        /// <summary>
        /// Puts the saved choices on both pages; with none saved the dropdown defaults stay.
        /// </summary>
        private void ApplySavedCodeSettings()
        {
            var settings = _codeSettingsBl.GetCodeSettings();
            if (settings == null)
                return;

            cmbDomain.SelectedItem = settings.Domain.ToString();
            // Each setting is applied to the single and the batch combo, so both pages start from
            // the same choices.
            foreach (var combo in new ComboBox[] { cmbBarcodeType, cmbBarcodeTypeBatch })
                combo.SelectedItem = settings.BarcodeType.ToString();
            foreach (var combo in new ComboBox[] { cmbSymbology, cmbSymbologyBatch })
                combo.SelectedItem = settings.Symbology.ToString();
            foreach (var combo in new ComboBox[] { cmbImageFormat, cmbImageFormatBatch })
                combo.SelectedItem = settings.ImageFormat.ToString();
            foreach (var combo in new ComboBox[] { cmbQRCodeMode, cmbQRCodeModeBatch })
                combo.SelectedItem = settings.QRCodeMode.ToString();
            foreach (var combo in new ComboBox[] { cmbPrintStrategy, cmbPrintStrategyBatch })
                combo.SelectedItem = settings.PrintStrategy.ToString();
            // Only the single page's list is checked for the name, and a match is then applied to
            // both label size combos.
            if (cmbLabelSize.Items.Contains(settings.LabelSizeName))
            {
                cmbLabelSize.SelectedItem = settings.LabelSizeName;
                cmbLabelSizeBatch.SelectedItem = settings.LabelSizeName;
            }
            chkIncludeLabel.Checked = chkIncludeLabelBatch.Checked = settings.IncludeLabel;
            // Values are clamped to each control's range, since assigning a NumericUpDown value
            // outside Minimum to Maximum throws.
            numPrintOffsetX.Value = Math.Clamp(settings.PrintOffsetX, numPrintOffsetX.Minimum, numPrintOffsetX.Maximum);
            numPrintOffsetY.Value = Math.Clamp(settings.PrintOffsetY, numPrintOffsetY.Minimum, numPrintOffsetY.Maximum);
            numPrintCopies.Value = Math.Clamp(settings.PrintCopies, numPrintCopies.Minimum, numPrintCopies.Maximum);
        }

        private void LogSingleActivity(ActivityAction action, BarcodeRequest request, string status, string comment)
        {
            // The entry starts from the current combos, then takes the request's own values, so
            // the log records what was generated even if the combos changed since.
            var entry = BuildSingleCodeSettings<ActivityLogEntry>();
            entry.Mode = ActivityMode.Single;
            entry.Domain = request.Domain;
            entry.ItemCode = request.Item.ItemCode;
            entry.ItemName = request.Item.ItemName;
            entry.ItemCount = 1;
            entry.BarcodeType = request.BarcodeType;
            entry.Symbology = request.Symbology;
            entry.ImageFormat = request.ImageFormat;
            entry.QRCodeMode = request.QRCodeMode;
            entry.IncludeLabel = request.IncludeLabel;
            entry.OutputDirectory = txtOutputDirSingle.Text;
            entry.ItemDetailsJson = JsonSerializer.Serialize(request.Item);
            AddActivity(entry, action, status, comment);
        }

        /// <summary>
        /// A batch has no print offsets and its job is printed once.
        /// </summary>
        private void LogBatchActivity(ActivityAction action, int itemCount, string status, string comment)
        {
            var entry = BuildBatchCodeSettings<ActivityLogEntry>();
            entry.Mode = ActivityMode.Batch;
            entry.ItemCount = itemCount;
            // These overwrite the single page's offsets and copies that BuildBatchCodeSettings
            // carried over.
            entry.PrintOffsetX = entry.PrintOffsetY = 0;
            entry.PrintCopies = 1;
            entry.OutputDirectory = txtOutputDirBatch.Text;
            entry.BatchFileName = Path.GetFileName(txtExcelFile.Text);
            entry.BatchFilePath = txtExcelFile.Text;
            // Every imported item is serialised, including any whose generation failed.
            entry.ItemDetailsJson = JsonSerializer.Serialize(_importedItems);
            AddActivity(entry, action, status, comment);
        }

        /// <summary>
        /// A failed log write is only logged, so it never turns a finished action into an error.
        /// </summary>
        private void AddActivity(ActivityLogEntry entry, ActivityAction action, string status, string comment)
        {
            entry.Action = action;
            entry.Status = status;
            entry.StatusComment = comment;
            entry.CreatedBy = _createdBy;
            // Local time is stored, which LoadActivityLog's date range is compared against.
            entry.CreatedDate = DateTime.Now;
            try
            {
                _activityLogBl.AddActivityEntry(entry);
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so callers in catch or finally paths are not
                // interrupted by a failing log store.
                _logger.Error(ex, "Could not log the {Action} activity", entry.Action);
            }
        }

        private void ConfigureInventoryGrid()
        {
            gridInventory.AllowEditing = false;
            gridInventory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        private void ConfigureActivityGrid()
        {
            gridActivity.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        private void PopulateActivityQuickRangeOptions()
        {
            cmbActivityQuickRange.Items.AddRange(ActivityQuickRanges);
            // Index 1 is "Last 7 Days" in ActivityQuickRanges.
            cmbActivityQuickRange.SelectedIndex = 1;
        }

        /// <summary>
        /// Fills From and To with the chosen range, ending today.
        /// </summary>
        private void ApplyActivityQuickRange()
        {
            DateTime today = DateTime.Today;
            dtpActivityTo.Value = today;
            // Index 1 and no selection (-1) both fall to the default seven days; AddMonths keeps
            // the day number where it can and otherwise moves to the target month's last day.
            dtpActivityFrom.Value = cmbActivityQuickRange.SelectedIndex switch
            {
                0 => today.AddDays(-1),
                2 => today.AddMonths(-1),
                3 => today.AddMonths(-3),
                _ => today.AddDays(-7)
            };
        }

        private void cmbActivityQuickRange_SelectedIndexChanged(object? sender, EventArgs e)
        {
            ApplyActivityQuickRange();
            LoadActivityLog();
        }

        private void btnActivitySearch_Click(object? sender, EventArgs e) => LoadActivityLog();

        /// <summary>
        /// Lists the entries from the start of the From day to the end of the To day, newest first.
        /// The services are not there yet while the parameterless constructor runs.
        /// </summary>
        private void LoadActivityLog()
        {
            if (_activityLogBl == null)
                return;

            // To.Date plus one day minus one tick is the last instant of the To day, so entries
            // created late that day are included.
            var entries = _activityLogBl.GetActivity(dtpActivityFrom.Value.Date, dtpActivityTo.Value.Date.AddDays(1).AddTicks(-1));
            gridActivity.DataSource = entries;
            lblActivityStatus.Text = $"{entries.Count} activities found";
        }

        private void btnActivityDeleteOlder1Month_Click(object? sender, EventArgs e) => DeleteActivityOlderThan(1);

        private void btnActivityDeleteOlder3Months_Click(object? sender, EventArgs e) => DeleteActivityOlderThan(3);

        private void DeleteActivityOlderThan(int months)
        {
            // Any answer other than Yes cancels before anything is deleted.
            if (MessageBox.Show($"Delete all activities older than {months} month(s)?", "Delete Activities",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The cutoff keeps the current time of day rather than midnight, so "older than 1
            // month" is measured to the moment of the click.
            int deleted = _activityLogBl.DeleteOlderThan(DateTime.Now.AddMonths(-months));
            MessageBox.Show($"{deleted} activities deleted.", "Delete Activities",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The grid is reloaded so the deleted entries disappear from it.
            LoadActivityLog();
        }
    }
}
