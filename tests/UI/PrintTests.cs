/*
 * Prints from the main form to two queues: LABEL, whose raw jobs are appended to the LABEL_OUT
 * file, and PDF. ChoosePrinter answers every dialog and keeps the command preview's text.
 * PrintedSince reads what reached the label file after an offset taken before printing, so a test
 * can compare the previewed commands with exactly what arrived. The tests cover single printing
 * with ZPL, TSPL and the PDF queue, the command forms of 2D symbologies, a batch print with TSPL,
 * and a cancelled choice that must log a failure.
 */
using BusinessEntity.Enums;
using LocalBusinessLayer;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using static UI.Tests.MainFormTests;
using static UI.Tests.UiDriver;

namespace UI.Tests
{
    /// <summary>
    /// Needs the printer stand-ins of stubs/printers.sh: the queues LABEL (raw, appended to
    /// $LABEL_OUT) and PDF (cups-pdf, under ~/PDF).
    /// </summary>
    public class PrintTests
    {
        private static readonly string LabelOut = Environment.GetEnvironmentVariable("LABEL_OUT") ?? "/tmp/label-printer.out";

        /// <summary>Picks the printer and confirms the command preview, keeping its text.</summary>
        private static List<string> ChoosePrinter(UiDriver ui, string printer, DialogResult choice = DialogResult.OK)
        {
            var previews = new List<string>();
            // One handler serves every dialog. A dialog with a combo box is the printer choice;
            // any other is taken as the preview and must hold exactly one text box. Both are
            // closed with the given choice.
            ui.OnDialog = dialog =>
            {
                var printers = dialog.Controls.OfType<ComboBox>().FirstOrDefault();
                if (printers != null)
                    printers.SelectedItem = printer;
                else
                    previews.Add(dialog.Controls.OfType<TextBox>().Single().Text);
                dialog.DialogResult = choice;
            };
            return previews;
        }

        private static string PrintedSince(long start)
        {
            // FileShare.ReadWrite lets the file be read while the queue may still be appending to
            // it.
            using var stream = new FileStream(LabelOut, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // Skips the bytes that were already in the shared file before this test printed.
            stream.Position = start;
            return new StreamReader(stream).ReadToEnd();
        }

        [Fact]
        public void Print_WithZpl_SendsThePreviewedCommandsToTheLabelQueue()
        {
            UiDriver.Run(ui =>
            {
                // The offset is taken before printing, so earlier tests' jobs in the same file are
                // ignored.
                long start = new FileInfo(LabelOut).Length;
                var previews = ChoosePrinter(ui, "LABEL");
                var form = OpenMainForm();
                FillItem(form, "ZPL-1", Path.Combine(ui.DataFolder, "out"));
                Get<ComboBoxAdv>(form, "cmbBarcodeType").SelectedItem = "Both";
                Get<ComboBoxAdv>(form, "cmbPrintStrategy").SelectedItem = "Zpl";
                Get<NumericUpDown>(form, "numPrintCopies").Value = 2;
                Get<ButtonAdv>(form, "btnPrint").PerformClick();
                ui.WaitFor(() => ui.Messages.Count > 0);
                // The preview uses Environment.NewLine; converting it to \n lets it equal the
                // bytes the queue received.
                string commands = Assert.Single(previews).Replace(Environment.NewLine, "\n");
                // Waits until at least as many characters as the preview have arrived, then
                // compares them exactly.
                ui.WaitFor(() => PrintedSince(start).Length >= commands.Length);

                Assert.StartsWith("Item: ZPL-1", ui.Messages[0]);
                Assert.Equal(commands, PrintedSince(start));
                // Splitting on ^XA gives one more piece than there are label starts, so 5 pieces
                // mean 4 labels for Both with two copies.
                Assert.Equal(4, commands.Split(new[] { "^XA" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("^FDQA,CODE:ZPL-1", commands);
                var entry = Assert.Single(new ActivityLogBl().GetActivity(DateTime.Today, DateTime.Today.AddDays(1)));
                Assert.Equal((ActivityAction.Print, "Success"), (entry.Action, entry.Status));
            });
        }

        // Rule: 2D barcodes take their own command forms: TSPL's PDF417 has its rotation, and
        // ZPL's DataMatrix and PDF417 take no linear-barcode parameters.
        [Theory]
        [InlineData("Tspl", "Pdf417", "^PDF417 \\d+,\\d+,\\d+,\\d+,0,\"2D-1\"$")]
        [InlineData("Zpl", "Pdf417", "^\\^B7N,6\n\\^FD2D-1\\^FS$")]
        [InlineData("Zpl", "DataMatrix", "^\\^BXN,6,200\n\\^FD2D-1\\^FS$")]
        public void Print_2DBarcode_UsesItsOwnCommandForm(string strategy, string symbology, string command)
        {
            UiDriver.Run(ui =>
            {
                long start = new FileInfo(LabelOut).Length;
                var previews = ChoosePrinter(ui, "LABEL");
                var form = OpenMainForm();
                FillItem(form, "2D-1", Path.Combine(ui.DataFolder, "out"));
                Get<ComboBoxAdv>(form, "cmbBarcodeType").SelectedItem = "StandardBarcode";
                Get<ComboBoxAdv>(form, "cmbSymbology").SelectedItem = symbology;
                Get<ComboBoxAdv>(form, "cmbPrintStrategy").SelectedItem = strategy;
                Get<ButtonAdv>(form, "btnPrint").PerformClick();
                ui.WaitFor(() => ui.Messages.Count > 0);
                string commands = Assert.Single(previews).Replace(Environment.NewLine, "\n");
                // The job must reach the queue's file before the test ends, or it lands in the
                // next print test's output.
                ui.WaitFor(() => PrintedSince(start).Length >= commands.Length);

                Assert.StartsWith("Item: 2D-1", ui.Messages[0]);
                // Multiline lets ^ and $ match at each line of the commands, so the pattern can
                // pin down one command line.
                Assert.Matches(new System.Text.RegularExpressions.Regex(command, System.Text.RegularExpressions.RegexOptions.Multiline), commands);
            });
        }

        [Fact]
        public void Print_CancelledPrinterChoice_LogsAFailedPrint()
        {
            UiDriver.Run(ui =>
            {
                // The collected previews are unused here, because the printer choice is cancelled.
                ChoosePrinter(ui, "LABEL", DialogResult.Cancel);
                var form = OpenMainForm();
                FillItem(form, "CANCEL-1", Path.Combine(ui.DataFolder, "out"));
                Get<ButtonAdv>(form, "btnPrint").PerformClick();
                // Waits on the activity log and not on messages, because a cancelled print shows
                // no message.
                ui.WaitFor(() => new ActivityLogBl().GetActivity(DateTime.Today, DateTime.Today.AddDays(1)).Count > 0);

                var entry = new ActivityLogBl().GetActivity(DateTime.Today, DateTime.Today.AddDays(1)).Single();
                Assert.Equal((ActivityAction.Print, "Failed", "Print was cancelled or failed."), (entry.Action, entry.Status, entry.StatusComment));
                Assert.Empty(ui.Messages);
            });
        }

        [Fact]
        public void Print_WithPrintDocument_WritesThePagesToThePdfQueue()
        {
            UiDriver.Run(ui =>
            {
                string pdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME")!, "PDF");
                // Files that existed before are excluded, so only a new, non-empty PDF counts as
                // this test's output.
                var before = Directory.Exists(pdfFolder) ? Directory.GetFiles(pdfFolder, "*.pdf") : Array.Empty<string>();
                ChoosePrinter(ui, "PDF");
                var form = OpenMainForm();
                FillItem(form, "PDF-1", Path.Combine(ui.DataFolder, "out"));
                Get<ButtonAdv>(form, "btnPrint").PerformClick();
                ui.WaitFor(() => ui.Messages.Count > 0);
                ui.WaitFor(() => Directory.Exists(pdfFolder) && Directory.GetFiles(pdfFolder, "*.pdf").Except(before).Any(f => new FileInfo(f).Length > 0));

                Assert.StartsWith("Item: PDF-1", ui.Messages[0]);
            });
        }

        [Fact]
        public void BatchPrint_WithTspl_PrintsEveryItemsCopies()
        {
            UiDriver.Run(ui =>
            {
                long start = new FileInfo(LabelOut).Length;
                var previews = ChoosePrinter(ui, "LABEL");
                var form = OpenMainForm();
                Raise(Get<Label>(form, "lblNavBatch"), "OnClick");
                // Here the copies column is named Copies: B-1 should print twice and B-2 once.
                Get<TextBox>(form, "txtExcelFile").Text = WriteSheet(ui.DataFolder, new[] { "ItemCode", "ItemName", "Copies" },
                    new[] { "B-1", "Soap", "2" }, new[] { "B-2", "Oil", "1" });
                ui.WaitFor(() => Get<Label>(form, "lblBatchStatus").Text.StartsWith("Imported"));
                Get<ComboBoxAdv>(form, "cmbPrintStrategyBatch").SelectedItem = "Tspl";
                Get<TextBox>(form, "txtOutputDirBatch").Text = Path.Combine(ui.DataFolder, "batch");
                Get<ButtonAdv>(form, "btnPrintBatch").PerformClick();
                ui.WaitFor(() => ui.Messages.Count > 0);
                string commands = Assert.Single(previews).Replace(Environment.NewLine, "\n");
                ui.WaitFor(() => PrintedSince(start).Length >= commands.Length);

                Assert.StartsWith("Batch print complete.", ui.Messages[0]);
                Assert.Equal(commands, PrintedSince(start));
                // Takes the item code after "CODE:" on each QRCODE line, cut at the next quote or
                // newline. Print order gives B-1, B-1, B-2.
                Assert.Equal(new[] { "B-1", "B-1", "B-2" }, commands.Split('\n').Where(l => l.StartsWith("QRCODE"))
                    .Select(l => l.Split(new[] { "CODE:" }, StringSplitOptions.None)[1].Split('\n', '"')[0]));
                var entry = Assert.Single(new ActivityLogBl().GetActivity(DateTime.Today, DateTime.Today.AddDays(1)));
                Assert.Equal((ActivityMode.Batch, ActivityAction.Print, "Success"), (entry.Mode, entry.Action, entry.Status));
            });
        }
    }
}
