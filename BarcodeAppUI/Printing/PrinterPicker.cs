using System.Drawing.Printing;

namespace BarcodeAppUI.Printing
{
    /// <summary>
    /// Lets the user pick one of the installed printers; no printer or a cancel gives false.
    /// </summary>
    internal static class PrinterPicker
    {
        public static bool TrySelectPrinter(IWin32Window owner, out string printerName)
        {
            printerName = string.Empty;
            var printers = PrinterSettings.InstalledPrinters.Cast<string>().ToArray();
            if (printers.Length == 0)
            {
                MessageBox.Show(owner, "No printer is installed.", "Print", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            using var form = new Form
            {
                Text = "Select Printer",
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent,
                ClientSize = new Size(340, 90),
                MaximizeBox = false,
                MinimizeBox = false
            };
            var cmbPrinters = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 12), Width = 316 };
            cmbPrinters.Items.AddRange(printers);
            string defaultPrinter = new PrinterSettings().PrinterName;
            cmbPrinters.SelectedItem = printers.Contains(defaultPrinter) ? defaultPrinter : printers[0];
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(172, 52) };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(253, 52) };
            form.Controls.AddRange(new Control[] { cmbPrinters, btnOk, btnCancel });
            form.AcceptButton = btnOk;
            form.CancelButton = btnCancel;

            if (form.ShowDialog(owner) != DialogResult.OK || cmbPrinters.SelectedItem == null)
                return false;

            printerName = cmbPrinters.SelectedItem.ToString();
            return true;
        }
    }
}
