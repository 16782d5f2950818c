/*
 * Drives the main form through its named controls inside UiDriver.Run, then checks the results on
 * disk, on the form and in the activity log. FillItem and WriteSheet are internal so the print
 * tests can import them statically. Each test opens a form, sets inputs or raises control events,
 * and waits for the first captured message before asserting, because generation and import finish
 * after the click returns. The tests cover single and batch generation, refusal of a missing item
 * code, navigation, the layout for each domain, formatting while typing, and settings and activity
 * that persist into a second window.
 */
using BarcodeAppUI.Forms;
using BusinessEntity.Enums;
using BusinessEntity.Models.UI;
using ClosedXML.Excel;
using LocalBusinessLayer;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.WinForms.DataGrid;
using System.Drawing;
using static UI.Tests.UiDriver;

namespace UI.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Fills only the fields a single-item run needs. Item name and batch number are fixed, and
        /// the refusal test passes an empty item code.
        /// </summary>
        internal static void FillItem(MainForm form, string itemCode, string outputDir)
        {
            Get<TextBox>(form, "txtItemCode").Text = itemCode;
            Get<TextBox>(form, "txtItemName").Text = "Paracetamol";
            Get<TextBox>(form, "txtBatchNo").Text = "B-17";
            Get<TextBox>(form, "txtOutputDirSingle").Text = outputDir;
        }

        /// <summary>
        /// Writes the rows to stock.xlsx, with the first row as the header. Cells are 1-based, so
        /// rows[0][0] goes to cell (1,1). The file name returns later as the entry's BatchFileName.
        /// </summary>
        internal static string WriteSheet(string folder, params string[][] rows)
        {
            string sheet = Path.Combine(folder, "stock.xlsx");
            using var workbook = new XLWorkbook();
            var cells = workbook.AddWorksheet("Stock");
            // Each row writes only its own length, so rows may have different lengths.
            for (int row = 0; row < rows.Length; row++)
                for (int column = 0; column < rows[row].Length; column++)
                    cells.Cell(row + 1, column + 1).Value = rows[row][column];
            workbook.SaveAs(sheet);
            return sheet;
        }

        [Fact]
        public void Generate_SavesBothImages_ShowsPreview_AndLogsActivity()
        {
            UiDriver.Run(ui =>
            {
                var form = OpenMainForm();
                string output = Path.Combine(ui.DataFolder, "out");
                FillItem(form, "ITEM-1", output);
                // "Both" should produce one barcode image and one QR image, which the two file
                // patterns below check.
                Get<ComboBoxAdv>(form, "cmbBarcodeType").SelectedItem = "Both";
                Get<ButtonAdv>(form, "btnGenerate").PerformClick();
                ui.WaitFor(() => ui.Messages.Count > 0);

                Assert.StartsWith("Item: ITEM-1", ui.Messages[0]);
                Assert.Single(Directory.GetFiles(output, "ITEM-1_barcode_*.png"));
                Assert.Single(Directory.GetFiles(output, "ITEM-1_qrcode_*.png"));
                Assert.True(Get<Panel>(form, "pnlPreview").Visible);
                Assert.NotNull(Get<PictureBox>(form, "picQRCode").Image);
                // Asserting a single entry for today shows that one generation writes exactly one
                // log entry, with the OS user name as its creator.
                var entry = Assert.Single(new ActivityLogBl().GetActivity(DateTime.Today, DateTime.Today.AddDays(1)));
                Assert.Equal(("ITEM-1", "Success", Environment.UserName), (entry.ItemCode, entry.Status, entry.CreatedBy));
            });
        }

        [Fact]
        public void Generate_WithoutItemCode_IsRefusedWithItsMessage()
        {
            UiDriver.Run(ui =>
            {
                var form = OpenMainForm();
                FillItem(form, "", Path.Combine(ui.DataFolder, "out"));
                Get<ButtonAdv>(form, "btnGenerate").PerformClick();
                ui.WaitFor(() => ui.Messages.Count > 0);

                Assert.Equal("Item Code is required.", ui.Messages[0]);
                // A refused generation must not even create the output folder.
                Assert.False(Directory.Exists(Path.Combine(ui.DataFolder, "out")));
            });
        }

        [Fact]
        public void Navigation_SwitchesPages_Collapses_Highlights_AndExitAsksFirst()
        {
            UiDriver.Run(ui =>
            {
                var form = OpenMainForm();
                // Clicking the batch label shows the batch page and hides the single-item inputs
                // panel. Clicking the activity panel itself, not its label, also switches page.
                Raise(Get<Label>(form, "lblNavBatch"), "OnClick");
                Assert.True(Get<Panel>(form, "pnlPageBatch").Visible);
                Assert.False(Get<Panel>(form, "pnlInputs").Visible);
                Raise(Get<Panel>(form, "pnlNavActivity"), "OnClick");
                Assert.True(Get<Panel>(form, "pnlPageActivity").Visible);

                var preview = Get<Panel>(form, "pnlNavPreview");
                // Hovering the label recolours its parent panel. The colours are compared as ARGB
                // values because Color equality also compares how a colour was named.
                Raise(Get<Label>(form, "lblNavPreview"), "OnMouseEnter");
                Assert.Equal(Color.FromArgb(40, 55, 78).ToArgb(), preview.BackColor.ToArgb());
                Raise(Get<Label>(form, "lblNavPreview"), "OnMouseLeave");
                Assert.Equal(Color.FromArgb(26, 41, 59).ToArgb(), preview.BackColor.ToArgb());

                // The first toggle narrows the navigation bar to 56 and cuts the labels to one
                // letter; the second toggle restores width 220 and the full text.
                Raise(Get<Label>(form, "lblNavToggle"), "OnClick");
                Assert.Equal((56, "B"), (Get<Panel>(form, "pnlNav").Width, Get<Label>(form, "lblNavBatch").Text));
                Raise(Get<Label>(form, "lblNavToggle"), "OnClick");
                Assert.Equal(220, Get<Panel>(form, "pnlNav").Width);
                Assert.NotEqual("B", Get<Label>(form, "lblNavBatch").Text);

                // Answering No keeps the form open, and Assert.Single shows that the question is
                // the only message.
                ui.Answer = DialogResult.No;
                Raise(Get<Label>(form, "lblNavExit"), "OnClick");
                Assert.Equal("Are you sure you want to exit BarcodeAssist?", Assert.Single(ui.Messages));
                Assert.True(form.Visible);
            });
        }

        [Fact]
        public void DomainSwitch_ShowsItsFields_MovesTheRowsBelow_AndRebuildsTheChecklist()
        {
            UiDriver.Run(ui =>
            {
                var form = OpenMainForm();
                var domain = Get<ComboBoxAdv>(form, "cmbDomain");
                // The starting positions are kept so the moves below can be checked relative to
                // them, whatever domain the form starts with.
                int generateTop = Get<ButtonAdv>(form, "btnGenerate").Top;
                int descriptionTop = Get<TextBox>(form, "txtDescription").Top;
                // Reads each checklist item's Key property by reflection, because the item type is
                // not referenced here.
                string[] Keys() => Get<CheckedListBox>(form, "clbSummaryFields").Items.Cast<object>()
                    .Select(i => (string)i.GetType().GetProperty("Key")!.GetValue(i)).ToArray();

                // Textiles shows its colour field and hides batch number. The rows below move 35
                // down, and MRP joins the checklist while BATCH leaves it.
                domain.SelectedItem = "Textiles";
                Assert.True(Get<TextBox>(form, "txtColor").Visible);
                Assert.False(Get<TextBox>(form, "txtBatchNo").Visible);
                Assert.Equal(generateTop + 35, Get<ButtonAdv>(form, "btnGenerate").Top);
                Assert.Contains("MRP", Keys());
                Assert.DoesNotContain("BATCH", Keys());

                // General hides both domain fields, and the rows end 70 above where they began.
                domain.SelectedItem = "General";
                Assert.False(Get<TextBox>(form, "txtColor").Visible || Get<TextBox>(form, "txtBatchNo").Visible);
                Assert.Equal(generateTop - 70, Get<ButtonAdv>(form, "btnGenerate").Top);
                Assert.Equal(descriptionTop - 70, Get<TextBox>(form, "txtDescription").Top);
                Assert.DoesNotContain("MRP", Keys());
            });
        }

        [Fact]
        public void DateAndPriceBoxes_FormatWhileTyping_AndRejectWhatIsNotADate()
        {
            UiDriver.Run(ui =>
            {
                var form = OpenMainForm();
                var date = Get<TextBox>(form, "txtMfgDate");
                // Simulates typing: each key is raised first and inserted only if the handler did
                // not take it. The handler drops 'a' and adds the slashes, so typing 2707a2017
                // gives 27/07/2017.
                foreach (char key in "2707a2017")
                {
                    var press = new KeyPressEventArgs(key);
                    Raise(date, "OnKeyPress", press);
                    if (!press.Handled)
                        date.SelectedText = key.ToString();
                }
                Assert.Equal("27/07/2017", date.Text);

                // 31/02 is not a calendar date, so leaving the box clears it and shows one format
                // message.
                date.Text = "31/02/2025";
                Raise(date, "OnLeave");
                Assert.Equal(string.Empty, date.Text);
                Assert.StartsWith("Please enter a valid date in dd/MM/yyyy format", Assert.Single(ui.Messages));

                var price = Get<TextBox>(form, "txtMRP");
                // Setting Text reformats it: 1234567.50 becomes 12,34,567.50, grouping by three
                // and then by two.
                price.Text = "1234567.50";
                Assert.Equal("12,34,567.50", price.Text);
                // The text already holds a decimal point, so a second '.' is marked handled and
                // never inserted.
                var secondDot = new KeyPressEventArgs('.');
                Raise(price, "OnKeyPress", secondDot);
                Assert.True(secondDot.Handled);
            });
        }

        [Fact]
        public void BatchImport_FillsGridChecklistAndCopies_ThenGenerateSavesEveryItem()
        {
            UiDriver.Run(ui =>
            {
                // In the second row the Labels value is "many", which is not a number; the copies
                // check below relies on this.
                string sheet = WriteSheet(ui.DataFolder, new[] { "ItemCode", "ItemName", "MRP", "Labels" },
                    new[] { "A-1", "Soap", "120", "3" }, new[] { "A-2", "Oil", "99", "many" });
                var form = OpenMainForm();
                Raise(Get<Label>(form, "lblNavBatch"), "OnClick");
                // Setting the path starts the import, and the status label beginning "Imported"
                // marks its end.
                Get<TextBox>(form, "txtExcelFile").Text = sheet;
                ui.WaitFor(() => Get<Label>(form, "lblBatchStatus").Text.StartsWith("Imported"));

                Assert.Equal(2, Get<SfDataGrid>(form, "gridInventory").Rows.Count);
                // Every header is checked after import; a header the form does not know is listed
                // as "Additional: Labels".
                Assert.Equal(new[] { "Item Code", "Item Name", "MRP", "Additional: Labels" },
                    Get<CheckedListBox>(form, "clbSummaryFieldsBatch").CheckedItems.Cast<object>().Select(i => i.ToString()));
                var copiesColumn = Get<ComboBoxAdv>(form, "cmbCopiesColumnBatch");
                // With Labels as the copies column, A-1 gets 3 copies and A-2's "many" falls back
                // to 1, as read from the private _importedItems list.
                copiesColumn.SelectedItem = copiesColumn.Items.Cast<object>().Single(i => i.ToString() == "Labels");
                Assert.Equal(new[] { 3, 1 }, Get<List<InventoryItem>>(form, "_importedItems").Select(i => i.Copies));

                string output = Path.Combine(ui.DataFolder, "batch");
                Get<TextBox>(form, "txtOutputDirBatch").Text = output;
                Get<ButtonAdv>(form, "btnGenerateBatch").PerformClick();
                ui.WaitFor(() => ui.Messages.Count > 0);

                // A batch run logs one entry for the whole sheet, holding the file name and the
                // item count 2.
                Assert.StartsWith("Batch generation complete.\n\nGenerated: 2\nFailed: 0", ui.Messages[0]);
                Assert.Equal(2, Directory.GetFiles(output, "A-*_qrcode_*.png").Length);
                var entry = Assert.Single(new ActivityLogBl().GetActivity(DateTime.Today, DateTime.Today.AddDays(1)));
                Assert.Equal((ActivityMode.Batch, "stock.xlsx", 2, "Success"), (entry.Mode, entry.BatchFileName, entry.ItemCount, entry.Status));
            });
        }

        [Fact]
        public void SettingsAndActivity_ComeBackInANewWindow_AndOldActivityCanBeDeleted()
        {
            UiDriver.Run(ui =>
            {
                // The choices made in the first window, followed by a generation, must reappear in
                // a second window.
                var first = OpenMainForm();
                FillItem(first, "ITEM-9", Path.Combine(ui.DataFolder, "out"));
                Get<ComboBoxAdv>(first, "cmbDomain").SelectedItem = "Textiles";
                Get<ComboBoxAdv>(first, "cmbSymbology").SelectedItem = "Code39";
                Get<ComboBoxAdv>(first, "cmbBarcodeType").SelectedItem = "StandardBarcode";
                Get<NumericUpDown>(first, "numPrintCopies").Value = 2;
                Get<ButtonAdv>(first, "btnGenerate").PerformClick();
                ui.WaitFor(() => ui.Messages.Count > 0);
                first.Close();
                // This entry is two months old, so the default activity range shown below leaves
                // it out.
                new ActivityLogBl().AddActivityEntry(new ActivityLogEntry { ItemCode = "OLD", Status = "Success", CreatedDate = DateTime.Now.AddMonths(-2) });

                var second = OpenMainForm();
                Assert.Equal("Textiles", Get<ComboBoxAdv>(second, "cmbDomain").SelectedItem);
                // The symbology chosen on the single-item page appears in the batch page's
                // symbology box in the new window.
                Assert.Equal("Code39", Get<ComboBoxAdv>(second, "cmbSymbologyBatch").SelectedItem);
                Assert.Equal("StandardBarcode", Get<ComboBoxAdv>(second, "cmbBarcodeType").SelectedItem);
                Assert.Equal(2, Get<NumericUpDown>(second, "numPrintCopies").Value);

                Raise(Get<Label>(second, "lblNavActivity"), "OnClick");
                var grid = Get<SfDataGrid>(second, "gridActivity");
                Assert.Equal("1 activities found", Get<Label>(second, "lblActivityStatus").Text);
                // Last 3 Months takes in the two-month-old entry; the rows come newest first.
                Get<ComboBoxAdv>(second, "cmbActivityQuickRange").SelectedItem = "Last 3 Months";
                Assert.Equal(new[] { "ITEM-9", "OLD" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((ActivityLogEntry)r.DataBoundItem).ItemCode));

                // Deleting entries older than a month removes only OLD, and the grid refreshes to
                // one row.
                Get<ButtonAdv>(second, "btnActivityDeleteOlder1Month").PerformClick();
                Assert.Equal("1 activities deleted.", ui.Messages.Last());
                Assert.Equal(1, grid.Rows.Count);
            });
        }
    }
}
