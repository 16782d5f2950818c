using BarcodeAppUI.Forms;
using BusinessEntity.Models.UI;
using LocalBusinessLayer;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using static UI.Tests.UiDriver;

namespace UI.Tests
{
    public class MainFormTests
    {
        private static void FillItem(MainForm form, string itemCode, string outputDir)
        {
            Get<TextBox>(form, "txtItemCode").Text = itemCode;
            Get<TextBox>(form, "txtItemName").Text = "Paracetamol";
            Get<TextBox>(form, "txtBatchNo").Text = "B-17";
            Get<TextBox>(form, "txtOutputDirSingle").Text = outputDir;
        }

        [Fact]
        public void Generate_SavesBothImages_ShowsPreview_AndLogsActivity()
        {
            UiDriver.Run(ui =>
            {
                var form = OpenMainForm();
                string output = Path.Combine(ui.DataFolder, "out");
                FillItem(form, "ITEM-1", output);
                Get<ComboBoxAdv>(form, "cmbBarcodeType").SelectedItem = "Both";
                Get<ButtonAdv>(form, "btnGenerate").PerformClick();
                ui.WaitFor(() => ui.Messages.Count > 0);

                Assert.StartsWith("Item: ITEM-1", ui.Messages[0]);
                Assert.Single(Directory.GetFiles(output, "ITEM-1_barcode_*.png"));
                Assert.Single(Directory.GetFiles(output, "ITEM-1_qrcode_*.png"));
                Assert.True(Get<Panel>(form, "pnlPreview").Visible);
                Assert.NotNull(Get<PictureBox>(form, "picQRCode").Image);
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
                Assert.False(Directory.Exists(Path.Combine(ui.DataFolder, "out")));
            });
        }
    }
}
