namespace BarcodeAppUI.Forms;

partial class MainForm
{
    private void InitializeComponent()
    {
        components          = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        pnlHeader           = new System.Windows.Forms.Panel();
        lblAppTitle         = new System.Windows.Forms.Label();
        pnlFooter           = new System.Windows.Forms.Panel();
        lblVersion          = new System.Windows.Forms.Label();

        pnlNav              = new System.Windows.Forms.Panel();
        pnlNavHeader        = new System.Windows.Forms.Panel();
        lblNavTitle         = new System.Windows.Forms.Label();
        pnlNavToggle        = new System.Windows.Forms.Panel();
        lblNavToggle        = new System.Windows.Forms.Label();

        pnlNavGenerate      = new System.Windows.Forms.Panel();
        lblNavGenerate      = new System.Windows.Forms.Label();
        pnlNavBatch         = new System.Windows.Forms.Panel();
        lblNavBatch         = new System.Windows.Forms.Label();
        pnlNavPreview       = new System.Windows.Forms.Panel();
        lblNavPreview       = new System.Windows.Forms.Label();
        pnlNavActivity      = new System.Windows.Forms.Panel();
        lblNavActivity      = new System.Windows.Forms.Label();
        pnlNavExit          = new System.Windows.Forms.Panel();
        lblNavExit          = new System.Windows.Forms.Label();

        pnlContent          = new System.Windows.Forms.Panel();

        pnlInputs           = new System.Windows.Forms.Panel();

        pnlSingleCard       = new System.Windows.Forms.Panel();
        lblItemDetailsSection    = new System.Windows.Forms.Label();
        pnlItemDetailsDivider    = new System.Windows.Forms.Panel();
        lblItemCode              = new System.Windows.Forms.Label();
        txtItemCode              = new System.Windows.Forms.TextBox();
        lblQuantity              = new System.Windows.Forms.Label();
        txtQuantity              = new System.Windows.Forms.TextBox();
        lblItemName              = new System.Windows.Forms.Label();
        txtItemName              = new System.Windows.Forms.TextBox();
        lblUom                   = new System.Windows.Forms.Label();
        txtUom                   = new System.Windows.Forms.TextBox();
        lblBatchNo               = new System.Windows.Forms.Label();
        txtBatchNo               = new System.Windows.Forms.TextBox();
        lblNdcCas                = new System.Windows.Forms.Label();
        txtNdcCas                = new System.Windows.Forms.TextBox();
        lblMfgDate               = new System.Windows.Forms.Label();
        txtMfgDate               = new System.Windows.Forms.TextBox();
        lblDescription           = new System.Windows.Forms.Label();
        txtDescription           = new System.Windows.Forms.TextBox();
        lblExpDate               = new System.Windows.Forms.Label();
        txtExpDate               = new System.Windows.Forms.TextBox();
        lblManufacturer          = new System.Windows.Forms.Label();
        txtManufacturer          = new System.Windows.Forms.TextBox();
        lblColorCode             = new System.Windows.Forms.Label();
        txtColorCode             = new System.Windows.Forms.TextBox();
        lblColor                 = new System.Windows.Forms.Label();
        txtColor                 = new System.Windows.Forms.TextBox();
        lblSize                  = new System.Windows.Forms.Label();
        txtSize                  = new System.Windows.Forms.TextBox();
        lblMRP                   = new System.Windows.Forms.Label();
        txtMRP                   = new System.Windows.Forms.TextBox();
        lblOurPrice              = new System.Windows.Forms.Label();
        txtOurPrice              = new System.Windows.Forms.TextBox();
        lblCodeSettingsSection   = new System.Windows.Forms.Label();
        pnlCodeSettingsDivider   = new System.Windows.Forms.Panel();
        lblDomain                = new System.Windows.Forms.Label();
        cmbDomain                = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();

        lblBarcodeType           = new System.Windows.Forms.Label();
        cmbBarcodeType           = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
        lblSymbology             = new System.Windows.Forms.Label();
        cmbSymbology             = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();

        lblImageFormat           = new System.Windows.Forms.Label();
        cmbImageFormat           = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
        lblQRCodeMode            = new System.Windows.Forms.Label();
        cmbQRCodeMode            = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();

        lblSummaryFields         = new System.Windows.Forms.Label();
        clbSummaryFields         = new System.Windows.Forms.CheckedListBox();

        chkIncludeLabel          = new System.Windows.Forms.CheckBox();
        lblLabelSize             = new System.Windows.Forms.Label();
        cmbLabelSize             = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
        lblPrintOffsetX          = new System.Windows.Forms.Label();
        numPrintOffsetX          = new System.Windows.Forms.NumericUpDown();
        lblPrintOffsetY          = new System.Windows.Forms.Label();
        numPrintOffsetY          = new System.Windows.Forms.NumericUpDown();
        lblOutputSection         = new System.Windows.Forms.Label();
        pnlOutputDivider         = new System.Windows.Forms.Panel();
        lblOutputDirSingle       = new System.Windows.Forms.Label();
        txtOutputDirSingle       = new System.Windows.Forms.TextBox();
        btnBrowseOutputSingle    = new Syncfusion.Windows.Forms.ButtonAdv();
        btnGenerate              = new Syncfusion.Windows.Forms.ButtonAdv();
        btnPrint                 = new Syncfusion.Windows.Forms.ButtonAdv();
        lblPrintCopies           = new System.Windows.Forms.Label();
        numPrintCopies           = new System.Windows.Forms.NumericUpDown();
        lblPrintStrategy         = new System.Windows.Forms.Label();
        cmbPrintStrategy         = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
        lblStatusSingle          = new System.Windows.Forms.Label();

        pnlPageBatch        = new System.Windows.Forms.Panel();
        gridInventory       = new Syncfusion.WinForms.DataGrid.SfDataGrid();

        pnlBatchControls    = new System.Windows.Forms.Panel();
        lblDataImportSection     = new System.Windows.Forms.Label();
        pnlDataImportDivider     = new System.Windows.Forms.Panel();
        lblExcelFile             = new System.Windows.Forms.Label();
        txtExcelFile             = new System.Windows.Forms.TextBox();
        btnBrowseExcel           = new Syncfusion.Windows.Forms.ButtonAdv();

        lblCodeSettingsSectionBatch = new System.Windows.Forms.Label();
        pnlCodeSettingsDividerBatch = new System.Windows.Forms.Panel();
        lblBarcodeTypeBatch         = new System.Windows.Forms.Label();
        cmbBarcodeTypeBatch         = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
        lblSymbologyBatch           = new System.Windows.Forms.Label();
        cmbSymbologyBatch           = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();

        lblImageFormatBatch         = new System.Windows.Forms.Label();
        cmbImageFormatBatch         = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
        lblQRCodeModeBatch          = new System.Windows.Forms.Label();
        cmbQRCodeModeBatch          = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();

        chkIncludeLabelBatch        = new System.Windows.Forms.CheckBox();
        lblLabelSizeBatch           = new System.Windows.Forms.Label();
        cmbLabelSizeBatch           = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();

        lblSummaryFieldsBatch       = new System.Windows.Forms.Label();
        clbSummaryFieldsBatch       = new System.Windows.Forms.CheckedListBox();

        lblOutputSectionBatch       = new System.Windows.Forms.Label();
        pnlOutputDividerBatch       = new System.Windows.Forms.Panel();
        lblOutputDirBatch           = new System.Windows.Forms.Label();
        txtOutputDirBatch           = new System.Windows.Forms.TextBox();
        btnBrowseOutputBatch        = new Syncfusion.Windows.Forms.ButtonAdv();
        btnGenerateBatch            = new Syncfusion.Windows.Forms.ButtonAdv();
        btnPrintBatch               = new Syncfusion.Windows.Forms.ButtonAdv();

        lblPrintStrategyBatch       = new System.Windows.Forms.Label();
        cmbPrintStrategyBatch       = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
        lblCopiesColumnBatch        = new System.Windows.Forms.Label();
        cmbCopiesColumnBatch        = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();

        progressBar         = new System.Windows.Forms.ProgressBar();
        lblBatchStatus      = new System.Windows.Forms.Label();

        pnlPreview          = new System.Windows.Forms.Panel();
        tblPreview          = new System.Windows.Forms.TableLayoutPanel();
        lblBarcodePreview   = new System.Windows.Forms.Label();
        picBarcode          = new System.Windows.Forms.PictureBox();
        lblQRPreview        = new System.Windows.Forms.Label();
        picQRCode           = new System.Windows.Forms.PictureBox();

        pnlPageActivity     = new System.Windows.Forms.Panel();
        gridActivity        = new Syncfusion.WinForms.DataGrid.SfDataGrid();

        pnlActivityControls = new System.Windows.Forms.Panel();
        lblActivityFrom     = new System.Windows.Forms.Label();
        dtpActivityFrom     = new System.Windows.Forms.DateTimePicker();
        lblActivityTo       = new System.Windows.Forms.Label();
        dtpActivityTo       = new System.Windows.Forms.DateTimePicker();
        btnActivitySearch   = new Syncfusion.Windows.Forms.ButtonAdv();
        cmbActivityQuickRange = new Syncfusion.Windows.Forms.Tools.ComboBoxAdv();
        lblActivityStatus           = new System.Windows.Forms.Label();
        lblActivityDeleteSection    = new System.Windows.Forms.Label();
        btnActivityDeleteOlder1Month  = new Syncfusion.Windows.Forms.ButtonAdv();
        btnActivityDeleteOlder3Months = new Syncfusion.Windows.Forms.ButtonAdv();

        pnlHeader.SuspendLayout();
        pnlFooter.SuspendLayout();
        pnlNav.SuspendLayout();
        pnlNavHeader.SuspendLayout();
        pnlNavToggle.SuspendLayout();
        pnlNavGenerate.SuspendLayout();
        pnlNavBatch.SuspendLayout();
        pnlNavPreview.SuspendLayout();
        pnlNavActivity.SuspendLayout();
        pnlNavExit.SuspendLayout();
        pnlContent.SuspendLayout();
        pnlInputs.SuspendLayout();
        pnlSingleCard.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)cmbDomain).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbBarcodeType).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbSymbology).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbImageFormat).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbQRCodeMode).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbLabelSize).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numPrintOffsetX).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numPrintOffsetY).BeginInit();
        ((System.ComponentModel.ISupportInitialize)numPrintCopies).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbPrintStrategy).BeginInit();
        pnlPageBatch.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridInventory).BeginInit();
        pnlBatchControls.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)cmbBarcodeTypeBatch).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbSymbologyBatch).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbImageFormatBatch).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbQRCodeModeBatch).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbLabelSizeBatch).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbPrintStrategyBatch).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cmbCopiesColumnBatch).BeginInit();
        pnlPreview.SuspendLayout();
        tblPreview.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)picBarcode).BeginInit();
        ((System.ComponentModel.ISupportInitialize)picQRCode).BeginInit();
        pnlPageActivity.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridActivity).BeginInit();
        pnlActivityControls.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)cmbActivityQuickRange).BeginInit();
        SuspendLayout();

        // pnlHeader
        pnlHeader.BackColor = System.Drawing.Color.FromArgb(30, 80, 162);
        pnlHeader.Controls.Add(lblAppTitle);
        pnlHeader.Dock      = System.Windows.Forms.DockStyle.Top;
        pnlHeader.Location  = new System.Drawing.Point(0, 0);
        pnlHeader.Name      = "pnlHeader";
        pnlHeader.Padding   = new System.Windows.Forms.Padding(20, 0, 0, 0);
        pnlHeader.Size      = new System.Drawing.Size(1280, 44);
        pnlHeader.TabIndex  = 1;

        // lblAppTitle
        lblAppTitle.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblAppTitle.Font      = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
        lblAppTitle.ForeColor = System.Drawing.Color.White;
        lblAppTitle.Location  = new System.Drawing.Point(20, 0);
        lblAppTitle.Name      = "lblAppTitle";
        lblAppTitle.Size      = new System.Drawing.Size(1260, 44);
        lblAppTitle.TabIndex  = 0;
        lblAppTitle.Text      = "BarcodeAssist  |  BarCode & QRCode Generation Tool";
        lblAppTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        lblAppTitle.UseMnemonic = false;

        // pnlFooter
        pnlFooter.BackColor = System.Drawing.Color.FromArgb(235, 238, 243);
        pnlFooter.Controls.Add(lblVersion);
        pnlFooter.Dock      = System.Windows.Forms.DockStyle.Bottom;
        pnlFooter.Location  = new System.Drawing.Point(0, 723);
        pnlFooter.Name      = "pnlFooter";
        pnlFooter.Size      = new System.Drawing.Size(1280, 26);
        pnlFooter.TabIndex  = 2;

        // lblVersion
        lblVersion.Dock      = System.Windows.Forms.DockStyle.Right;
        lblVersion.Font      = new System.Drawing.Font("Segoe UI", 8.5F);
        lblVersion.ForeColor = System.Drawing.Color.Gray;
        lblVersion.Location  = new System.Drawing.Point(1130, 0);
        lblVersion.Name      = "lblVersion";
        lblVersion.Padding   = new System.Windows.Forms.Padding(0, 0, 12, 0);
        lblVersion.Size      = new System.Drawing.Size(150, 26);
        lblVersion.TabIndex  = 0;
        lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // pnlNav
        pnlNav.BackColor = NavBackColor;
        pnlNav.Controls.Add(pnlNavHeader);
        pnlNav.Controls.Add(pnlNavGenerate);
        pnlNav.Controls.Add(pnlNavBatch);
        pnlNav.Controls.Add(pnlNavPreview);
        pnlNav.Controls.Add(pnlNavActivity);
        pnlNav.Controls.Add(pnlNavExit);
        pnlNav.Dock     = System.Windows.Forms.DockStyle.Left;
        pnlNav.Location = new System.Drawing.Point(0, 44);
        pnlNav.Name     = "pnlNav";
        pnlNav.Size     = new System.Drawing.Size(NavExpandedWidth, 705);
        pnlNav.TabIndex = 0;

        // pnlNavHeader
        pnlNavHeader.BackColor = NavHeaderBackColor;
        pnlNavHeader.Controls.Add(lblNavTitle);
        pnlNavHeader.Controls.Add(pnlNavToggle);
        pnlNavHeader.Location = new System.Drawing.Point(0, 0);
        pnlNavHeader.Name     = "pnlNavHeader";
        pnlNavHeader.Size     = new System.Drawing.Size(NavExpandedWidth, 50);
        pnlNavHeader.TabIndex = 0;

        // lblNavTitle
        lblNavTitle.BackColor = NavHeaderBackColor;
        lblNavTitle.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblNavTitle.Font      = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
        lblNavTitle.ForeColor = System.Drawing.Color.White;
        lblNavTitle.Location  = new System.Drawing.Point(0, 0);
        lblNavTitle.Name      = "lblNavTitle";
        lblNavTitle.Padding   = new System.Windows.Forms.Padding(20, 0, 0, 0);
        lblNavTitle.Size      = new System.Drawing.Size(176, 50);
        lblNavTitle.TabIndex  = 0;
        lblNavTitle.Text      = "BarcodeAssist";
        lblNavTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // pnlNavToggle
        pnlNavToggle.Controls.Add(lblNavToggle);
        pnlNavToggle.Dock     = System.Windows.Forms.DockStyle.Right;
        pnlNavToggle.Location = new System.Drawing.Point(176, 0);
        pnlNavToggle.Name     = "pnlNavToggle";
        pnlNavToggle.Size     = new System.Drawing.Size(44, 50);
        pnlNavToggle.TabIndex = 1;
        pnlNavToggle.Click += NavToggle_Click;

        // lblNavToggle
        lblNavToggle.Cursor    = System.Windows.Forms.Cursors.Hand;
        lblNavToggle.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblNavToggle.Font      = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
        lblNavToggle.ForeColor = System.Drawing.Color.White;
        lblNavToggle.Location  = new System.Drawing.Point(0, 0);
        lblNavToggle.Name      = "lblNavToggle";
        lblNavToggle.Size      = new System.Drawing.Size(44, 50);
        lblNavToggle.TabIndex  = 0;
        lblNavToggle.Text      = "☰";
        lblNavToggle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        lblNavToggle.Click += NavToggle_Click;

        // pnlNavGenerate
        pnlNavGenerate.BackColor = NavBackColor;
        pnlNavGenerate.Controls.Add(lblNavGenerate);
        pnlNavGenerate.Location = new System.Drawing.Point(0, 50);
        pnlNavGenerate.Name     = "pnlNavGenerate";
        pnlNavGenerate.Size     = new System.Drawing.Size(NavExpandedWidth, 44);
        pnlNavGenerate.TabIndex = 1;
        pnlNavGenerate.Tag      = NavPage.Generate;
        pnlNavGenerate.Click       += NavItem_Click;
        pnlNavGenerate.MouseEnter  += NavItem_MouseEnter;
        pnlNavGenerate.MouseLeave  += NavItem_MouseLeave;

        // lblNavGenerate — full width of its parent
        lblNavGenerate.BackColor = NavBackColor;
        lblNavGenerate.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblNavGenerate.Font      = new System.Drawing.Font("Segoe UI", 10F);
        lblNavGenerate.ForeColor = NavTextColor;
        lblNavGenerate.Location  = new System.Drawing.Point(0, 0);
        lblNavGenerate.Name      = "lblNavGenerate";
        lblNavGenerate.Padding   = new System.Windows.Forms.Padding(20, 0, 0, 0);
        lblNavGenerate.Size      = new System.Drawing.Size(NavExpandedWidth, 44);
        lblNavGenerate.TabIndex  = 0;
        lblNavGenerate.Tag       = NavPage.Generate;
        lblNavGenerate.Text      = "Generate Single Item";
        lblNavGenerate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        lblNavGenerate.Click       += NavItem_Click;
        lblNavGenerate.MouseEnter  += NavItem_MouseEnter;
        lblNavGenerate.MouseLeave  += NavItem_MouseLeave;

        // pnlNavBatch
        pnlNavBatch.BackColor = NavBackColor;
        pnlNavBatch.Controls.Add(lblNavBatch);
        pnlNavBatch.Location = new System.Drawing.Point(0, 94);
        pnlNavBatch.Name     = "pnlNavBatch";
        pnlNavBatch.Size     = new System.Drawing.Size(NavExpandedWidth, 44);
        pnlNavBatch.TabIndex = 2;
        pnlNavBatch.Tag      = NavPage.Batch;
        pnlNavBatch.Click       += NavItem_Click;
        pnlNavBatch.MouseEnter  += NavItem_MouseEnter;
        pnlNavBatch.MouseLeave  += NavItem_MouseLeave;

        // lblNavBatch
        lblNavBatch.BackColor = NavBackColor;
        lblNavBatch.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblNavBatch.Font      = new System.Drawing.Font("Segoe UI", 10F);
        lblNavBatch.ForeColor = NavTextColor;
        lblNavBatch.Location  = new System.Drawing.Point(0, 0);
        lblNavBatch.Name      = "lblNavBatch";
        lblNavBatch.Padding   = new System.Windows.Forms.Padding(20, 0, 0, 0);
        lblNavBatch.Size      = new System.Drawing.Size(NavExpandedWidth, 44);
        lblNavBatch.TabIndex  = 0;
        lblNavBatch.Tag       = NavPage.Batch;
        lblNavBatch.Text      = "Batch Import && Generate";
        lblNavBatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        lblNavBatch.Click       += NavItem_Click;
        lblNavBatch.MouseEnter  += NavItem_MouseEnter;
        lblNavBatch.MouseLeave  += NavItem_MouseLeave;

        // pnlNavPreview
        pnlNavPreview.BackColor = NavBackColor;
        pnlNavPreview.Controls.Add(lblNavPreview);
        pnlNavPreview.Location = new System.Drawing.Point(0, 138);
        pnlNavPreview.Name     = "pnlNavPreview";
        pnlNavPreview.Size     = new System.Drawing.Size(NavExpandedWidth, 44);
        pnlNavPreview.TabIndex = 3;
        pnlNavPreview.Tag      = NavPage.Preview;
        pnlNavPreview.Click       += NavItem_Click;
        pnlNavPreview.MouseEnter  += NavItem_MouseEnter;
        pnlNavPreview.MouseLeave  += NavItem_MouseLeave;

        // lblNavPreview
        lblNavPreview.BackColor = NavBackColor;
        lblNavPreview.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblNavPreview.Font      = new System.Drawing.Font("Segoe UI", 10F);
        lblNavPreview.ForeColor = NavTextColor;
        lblNavPreview.Location  = new System.Drawing.Point(0, 0);
        lblNavPreview.Name      = "lblNavPreview";
        lblNavPreview.Padding   = new System.Windows.Forms.Padding(20, 0, 0, 0);
        lblNavPreview.Size      = new System.Drawing.Size(NavExpandedWidth, 44);
        lblNavPreview.TabIndex  = 0;
        lblNavPreview.Tag       = NavPage.Preview;
        lblNavPreview.Text      = "Preview";
        lblNavPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        lblNavPreview.Click       += NavItem_Click;
        lblNavPreview.MouseEnter  += NavItem_MouseEnter;
        lblNavPreview.MouseLeave  += NavItem_MouseLeave;

        // pnlNavActivity
        pnlNavActivity.BackColor = NavBackColor;
        pnlNavActivity.Controls.Add(lblNavActivity);
        pnlNavActivity.Location = new System.Drawing.Point(0, 182);
        pnlNavActivity.Name     = "pnlNavActivity";
        pnlNavActivity.Size     = new System.Drawing.Size(NavExpandedWidth, 44);
        pnlNavActivity.TabIndex = 4;
        pnlNavActivity.Tag      = NavPage.Activity;
        pnlNavActivity.Click       += NavItem_Click;
        pnlNavActivity.MouseEnter  += NavItem_MouseEnter;
        pnlNavActivity.MouseLeave  += NavItem_MouseLeave;

        // lblNavActivity
        lblNavActivity.BackColor = NavBackColor;
        lblNavActivity.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblNavActivity.Font      = new System.Drawing.Font("Segoe UI", 10F);
        lblNavActivity.ForeColor = NavTextColor;
        lblNavActivity.Location  = new System.Drawing.Point(0, 0);
        lblNavActivity.Name      = "lblNavActivity";
        lblNavActivity.Padding   = new System.Windows.Forms.Padding(20, 0, 0, 0);
        lblNavActivity.Size      = new System.Drawing.Size(NavExpandedWidth, 44);
        lblNavActivity.TabIndex  = 0;
        lblNavActivity.Tag       = NavPage.Activity;
        lblNavActivity.Text      = "Activity Log";
        lblNavActivity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        lblNavActivity.Click       += NavItem_Click;
        lblNavActivity.MouseEnter  += NavItem_MouseEnter;
        lblNavActivity.MouseLeave  += NavItem_MouseLeave;

        // pnlNavExit
        pnlNavExit.BackColor = NavBackColor;
        pnlNavExit.Controls.Add(lblNavExit);
        pnlNavExit.Dock     = System.Windows.Forms.DockStyle.Bottom;
        pnlNavExit.Location = new System.Drawing.Point(0, 661);
        pnlNavExit.Name     = "pnlNavExit";
        pnlNavExit.Size     = new System.Drawing.Size(NavExpandedWidth, 44);
        pnlNavExit.TabIndex = 5;
        pnlNavExit.Click       += NavExit_Click;
        pnlNavExit.MouseEnter  += NavItem_MouseEnter;
        pnlNavExit.MouseLeave  += NavItem_MouseLeave;

        // lblNavExit
        lblNavExit.BackColor = NavBackColor;
        lblNavExit.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblNavExit.Font      = new System.Drawing.Font("Segoe UI", 10F);
        lblNavExit.ForeColor = NavTextColor;
        lblNavExit.Location  = new System.Drawing.Point(0, 0);
        lblNavExit.Name      = "lblNavExit";
        lblNavExit.Padding   = new System.Windows.Forms.Padding(20, 0, 0, 0);
        lblNavExit.Size      = new System.Drawing.Size(NavExpandedWidth, 44);
        lblNavExit.TabIndex  = 0;
        lblNavExit.Text      = "Exit";
        lblNavExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        lblNavExit.Click       += NavExit_Click;
        lblNavExit.MouseEnter  += NavItem_MouseEnter;
        lblNavExit.MouseLeave  += NavItem_MouseLeave;

        // pnlContent
        pnlContent.BackColor = System.Drawing.Color.FromArgb(245, 247, 250);
        pnlContent.Controls.Add(pnlPageActivity);
        pnlContent.Controls.Add(pnlPreview);
        pnlContent.Controls.Add(pnlPageBatch);
        pnlContent.Controls.Add(pnlInputs);
        pnlContent.Dock     = System.Windows.Forms.DockStyle.Fill;
        pnlContent.Location = new System.Drawing.Point(NavExpandedWidth, 44);
        pnlContent.Name     = "pnlContent";
        pnlContent.Size     = new System.Drawing.Size(1060, 705);
        pnlContent.TabIndex = 1;

        // pnlInputs — top padding 10 provides the fixed gap above the card border on all
        // pages (Single, Preview, Activity). pnlPageBatch (controls + preview) ignores this.
        pnlInputs.BackColor = System.Drawing.Color.FromArgb(245, 247, 250);
        pnlInputs.Controls.Add(pnlSingleCard);
        pnlInputs.Dock     = System.Windows.Forms.DockStyle.Fill;
        pnlInputs.Location = new System.Drawing.Point(0, 0);
        pnlInputs.Name     = "pnlInputs";
        pnlInputs.Padding  = new System.Windows.Forms.Padding(20, 10, 12, 10);
        pnlInputs.Size     = new System.Drawing.Size(1277, 674);
        pnlInputs.TabIndex = 0;

        // pnlSingleCard
        pnlSingleCard.AutoScroll = true;
        pnlSingleCard.BackColor  = System.Drawing.Color.White;
        pnlSingleCard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        pnlSingleCard.Controls.Add(lblItemDetailsSection);
        pnlSingleCard.Controls.Add(pnlItemDetailsDivider);
        pnlSingleCard.Controls.Add(lblItemCode);
        pnlSingleCard.Controls.Add(txtItemCode);
        pnlSingleCard.Controls.Add(lblQuantity);
        pnlSingleCard.Controls.Add(txtQuantity);
        pnlSingleCard.Controls.Add(lblItemName);
        pnlSingleCard.Controls.Add(txtItemName);
        pnlSingleCard.Controls.Add(lblUom);
        pnlSingleCard.Controls.Add(txtUom);
        pnlSingleCard.Controls.Add(lblBatchNo);
        pnlSingleCard.Controls.Add(txtBatchNo);
        pnlSingleCard.Controls.Add(lblNdcCas);
        pnlSingleCard.Controls.Add(txtNdcCas);
        pnlSingleCard.Controls.Add(lblMfgDate);
        pnlSingleCard.Controls.Add(txtMfgDate);
        pnlSingleCard.Controls.Add(lblDescription);
        pnlSingleCard.Controls.Add(txtDescription);
        pnlSingleCard.Controls.Add(lblExpDate);
        pnlSingleCard.Controls.Add(txtExpDate);
        pnlSingleCard.Controls.Add(lblManufacturer);
        pnlSingleCard.Controls.Add(txtManufacturer);
        pnlSingleCard.Controls.Add(lblColorCode);
        pnlSingleCard.Controls.Add(txtColorCode);
        pnlSingleCard.Controls.Add(lblColor);
        pnlSingleCard.Controls.Add(txtColor);
        pnlSingleCard.Controls.Add(lblSize);
        pnlSingleCard.Controls.Add(txtSize);
        pnlSingleCard.Controls.Add(lblMRP);
        pnlSingleCard.Controls.Add(txtMRP);
        pnlSingleCard.Controls.Add(lblOurPrice);
        pnlSingleCard.Controls.Add(txtOurPrice);
        pnlSingleCard.Controls.Add(lblCodeSettingsSection);
        pnlSingleCard.Controls.Add(pnlCodeSettingsDivider);
        pnlSingleCard.Controls.Add(lblDomain);
        pnlSingleCard.Controls.Add(cmbDomain);
        pnlSingleCard.Controls.Add(lblBarcodeType);
        pnlSingleCard.Controls.Add(cmbBarcodeType);
        pnlSingleCard.Controls.Add(lblSymbology);
        pnlSingleCard.Controls.Add(cmbSymbology);
        pnlSingleCard.Controls.Add(lblImageFormat);
        pnlSingleCard.Controls.Add(cmbImageFormat);
        pnlSingleCard.Controls.Add(lblQRCodeMode);
        pnlSingleCard.Controls.Add(cmbQRCodeMode);
        pnlSingleCard.Controls.Add(lblSummaryFields);
        pnlSingleCard.Controls.Add(clbSummaryFields);
        pnlSingleCard.Controls.Add(chkIncludeLabel);
        pnlSingleCard.Controls.Add(lblLabelSize);
        pnlSingleCard.Controls.Add(cmbLabelSize);
        pnlSingleCard.Controls.Add(lblPrintOffsetX);
        pnlSingleCard.Controls.Add(numPrintOffsetX);
        pnlSingleCard.Controls.Add(lblPrintOffsetY);
        pnlSingleCard.Controls.Add(numPrintOffsetY);
        pnlSingleCard.Controls.Add(lblOutputSection);
        pnlSingleCard.Controls.Add(pnlOutputDivider);
        pnlSingleCard.Controls.Add(lblOutputDirSingle);
        pnlSingleCard.Controls.Add(txtOutputDirSingle);
        pnlSingleCard.Controls.Add(btnBrowseOutputSingle);
        pnlSingleCard.Controls.Add(btnGenerate);
        pnlSingleCard.Controls.Add(btnPrint);
        pnlSingleCard.Controls.Add(lblPrintCopies);
        pnlSingleCard.Controls.Add(numPrintCopies);
        pnlSingleCard.Controls.Add(lblPrintStrategy);
        pnlSingleCard.Controls.Add(cmbPrintStrategy);
        pnlSingleCard.Controls.Add(lblStatusSingle);
        pnlSingleCard.Dock     = System.Windows.Forms.DockStyle.Fill;
        pnlSingleCard.Location = new System.Drawing.Point(20, 10);
        pnlSingleCard.Name     = "pnlSingleCard";
        pnlSingleCard.Size     = new System.Drawing.Size(1245, 654);
        pnlSingleCard.TabIndex = 0;

        // ---- Section: Item Details ----
        lblItemDetailsSection.Font      = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
        lblItemDetailsSection.ForeColor = System.Drawing.Color.FromArgb(30, 80, 162);
        lblItemDetailsSection.Location  = new System.Drawing.Point(28, 47);
        lblItemDetailsSection.Name      = "lblItemDetailsSection";
        lblItemDetailsSection.Size      = new System.Drawing.Size(744, 22);
        lblItemDetailsSection.TabIndex  = 2;
        lblItemDetailsSection.Text      = "Item Details";
        lblItemDetailsSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        pnlItemDetailsDivider.BackColor = System.Drawing.Color.FromArgb(225, 229, 236);
        pnlItemDetailsDivider.Location  = new System.Drawing.Point(28, 71);
        pnlItemDetailsDivider.Name      = "pnlItemDetailsDivider";
        pnlItemDetailsDivider.Size      = new System.Drawing.Size(744, 1);
        pnlItemDetailsDivider.TabIndex  = 3;

        // Row 1 (y=86): Item Code | Quantity
        lblItemCode.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblItemCode.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblItemCode.Location  = new System.Drawing.Point(28, 86);
        lblItemCode.Name      = "lblItemCode";
        lblItemCode.Size      = new System.Drawing.Size(110, 20);
        lblItemCode.TabIndex  = 4;
        lblItemCode.Text      = "Item Code *";

        txtItemCode.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtItemCode.Location = new System.Drawing.Point(142, 80);
        txtItemCode.Name     = "txtItemCode";
        txtItemCode.Size     = new System.Drawing.Size(240, 24);
        txtItemCode.TabIndex = 5;

        lblQuantity.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblQuantity.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblQuantity.Location  = new System.Drawing.Point(420, 86);
        lblQuantity.Name      = "lblQuantity";
        lblQuantity.Size      = new System.Drawing.Size(110, 20);
        lblQuantity.TabIndex  = 6;
        lblQuantity.Text      = "Quantity";

        txtQuantity.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtQuantity.Location = new System.Drawing.Point(532, 80);
        txtQuantity.Name     = "txtQuantity";
        txtQuantity.Size     = new System.Drawing.Size(240, 24);
        txtQuantity.TabIndex = 7;

        // Row 2 (y=121): Item Name | Unit of Measure
        lblItemName.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblItemName.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblItemName.Location  = new System.Drawing.Point(28, 121);
        lblItemName.Name      = "lblItemName";
        lblItemName.Size      = new System.Drawing.Size(110, 20);
        lblItemName.TabIndex  = 8;
        lblItemName.Text      = "Item Name *";

        txtItemName.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtItemName.Location = new System.Drawing.Point(142, 115);
        txtItemName.Name     = "txtItemName";
        txtItemName.Size     = new System.Drawing.Size(240, 24);
        txtItemName.TabIndex = 9;

        lblUom.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblUom.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblUom.Location  = new System.Drawing.Point(420, 121);
        lblUom.Name      = "lblUom";
        lblUom.Size      = new System.Drawing.Size(110, 20);
        lblUom.TabIndex  = 10;
        lblUom.Text      = "Unit of Measure";

        txtUom.Font            = new System.Drawing.Font("Segoe UI", 9.5F);
        txtUom.Location        = new System.Drawing.Point(532, 115);
        txtUom.Name            = "txtUom";
        txtUom.Size            = new System.Drawing.Size(240, 24);
        txtUom.TabIndex        = 11;

        // Row 3 (y=156): Batch Number | NDC / CAS No.
        lblBatchNo.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblBatchNo.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblBatchNo.Location  = new System.Drawing.Point(28, 156);
        lblBatchNo.Name      = "lblBatchNo";
        lblBatchNo.Size      = new System.Drawing.Size(110, 20);
        lblBatchNo.TabIndex  = 12;
        lblBatchNo.Text      = "Batch Number";

        txtBatchNo.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtBatchNo.Location = new System.Drawing.Point(142, 150);
        txtBatchNo.Name     = "txtBatchNo";
        txtBatchNo.Size     = new System.Drawing.Size(240, 24);
        txtBatchNo.TabIndex = 13;

        lblNdcCas.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblNdcCas.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblNdcCas.Location  = new System.Drawing.Point(420, 156);
        lblNdcCas.Name      = "lblNdcCas";
        lblNdcCas.Size      = new System.Drawing.Size(110, 20);
        lblNdcCas.TabIndex  = 14;
        lblNdcCas.Text      = "NDC / CAS No.";

        txtNdcCas.Font            = new System.Drawing.Font("Segoe UI", 9.5F);
        txtNdcCas.Location        = new System.Drawing.Point(532, 150);
        txtNdcCas.Name            = "txtNdcCas";
        txtNdcCas.Size            = new System.Drawing.Size(240, 24);
        txtNdcCas.TabIndex        = 15;

        // Row 4: Mfg. Date (y=191) | Expiry Date (y=191)
        lblMfgDate.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblMfgDate.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblMfgDate.Location  = new System.Drawing.Point(28, 191);
        lblMfgDate.Name      = "lblMfgDate";
        lblMfgDate.Size      = new System.Drawing.Size(110, 20);
        lblMfgDate.TabIndex  = 16;
        lblMfgDate.Text      = "Mfg. Date";

        txtMfgDate.Font            = new System.Drawing.Font("Segoe UI", 9.5F);
        txtMfgDate.Location        = new System.Drawing.Point(142, 185);
        txtMfgDate.Name            = "txtMfgDate";
        txtMfgDate.MaxLength       = 10;
        txtMfgDate.Size            = new System.Drawing.Size(240, 24);
        txtMfgDate.TabIndex        = 17;
        txtMfgDate.TextChanged  += DateTextBox_TextChanged;
        txtMfgDate.KeyPress     += DateTextBox_KeyPress;
        txtMfgDate.Leave        += DateTextBox_Leave;

        lblDescription.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblDescription.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblDescription.Location  = new System.Drawing.Point(28, 226);
        lblDescription.Name      = "lblDescription";
        lblDescription.Size      = new System.Drawing.Size(110, 20);
        lblDescription.TabIndex  = 20;
        lblDescription.Text      = "Description";

        txtDescription.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtDescription.Location = new System.Drawing.Point(142, 220);
        txtDescription.Name     = "txtDescription";
        txtDescription.Size     = new System.Drawing.Size(240, 24);
        txtDescription.TabIndex = 21;

        lblExpDate.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblExpDate.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblExpDate.Location  = new System.Drawing.Point(420, 191);
        lblExpDate.Name      = "lblExpDate";
        lblExpDate.Size      = new System.Drawing.Size(110, 20);
        lblExpDate.TabIndex  = 18;
        lblExpDate.Text      = "Expiry Date";

        txtExpDate.Font            = new System.Drawing.Font("Segoe UI", 9.5F);
        txtExpDate.Location        = new System.Drawing.Point(532, 185);
        txtExpDate.Name            = "txtExpDate";
        txtExpDate.MaxLength       = 10;
        txtExpDate.Size            = new System.Drawing.Size(240, 24);
        txtExpDate.TabIndex        = 19;
        txtExpDate.TextChanged  += DateTextBox_TextChanged;
        txtExpDate.KeyPress     += DateTextBox_KeyPress;
        txtExpDate.Leave        += DateTextBox_Leave;

        lblManufacturer.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblManufacturer.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblManufacturer.Location  = new System.Drawing.Point(420, 226);
        lblManufacturer.Name      = "lblManufacturer";
        lblManufacturer.Size      = new System.Drawing.Size(110, 20);
        lblManufacturer.TabIndex  = 22;
        lblManufacturer.Text      = "Manufacturer";

        txtManufacturer.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtManufacturer.Location = new System.Drawing.Point(532, 220);
        txtManufacturer.Name     = "txtManufacturer";
        txtManufacturer.Size     = new System.Drawing.Size(240, 24);
        txtManufacturer.TabIndex = 23;

        // Apparel extra fields — aligned to row 3 layout (y reused)
        // Row 3: Color Code (y=156) | Color (y=156)
        lblColorCode.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblColorCode.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblColorCode.Location  = new System.Drawing.Point(28, 156);
        lblColorCode.Name      = "lblColorCode";
        lblColorCode.Size      = new System.Drawing.Size(110, 20);
        lblColorCode.TabIndex  = 12;
        lblColorCode.Text      = "Color Code";

        txtColorCode.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtColorCode.Location = new System.Drawing.Point(142, 150);
        txtColorCode.Name     = "txtColorCode";
        txtColorCode.Size     = new System.Drawing.Size(240, 24);
        txtColorCode.TabIndex = 13;

        lblColor.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblColor.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblColor.Location  = new System.Drawing.Point(420, 156);
        lblColor.Name      = "lblColor";
        lblColor.Size      = new System.Drawing.Size(110, 20);
        lblColor.TabIndex  = 14;
        lblColor.Text      = "Color";

        txtColor.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtColor.Location = new System.Drawing.Point(532, 150);
        txtColor.Name     = "txtColor";
        txtColor.Size     = new System.Drawing.Size(240, 24);
        txtColor.TabIndex = 15;

        // Apparel: Size — row 5 left (y=226)
        lblSize.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblSize.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblSize.Location  = new System.Drawing.Point(28, 226);
        lblSize.Name      = "lblSize";
        lblSize.Size      = new System.Drawing.Size(110, 20);
        lblSize.TabIndex  = 24;
        lblSize.Text      = "Size";

        txtSize.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtSize.Location = new System.Drawing.Point(142, 220);
        txtSize.Name     = "txtSize";
        txtSize.Size     = new System.Drawing.Size(240, 24);
        txtSize.TabIndex = 25;

        // Jewellery: MRP — row 4 left (y=191)
        lblMRP.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblMRP.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblMRP.Location  = new System.Drawing.Point(28, 191);
        lblMRP.Name      = "lblMRP";
        lblMRP.Size      = new System.Drawing.Size(110, 20);
        lblMRP.TabIndex  = 16;
        lblMRP.Text      = "MRP (₹)";

        txtMRP.Font            = new System.Drawing.Font("Segoe UI", 9.5F);
        txtMRP.Location        = new System.Drawing.Point(142, 185);
        txtMRP.Name            = "txtMRP";
        txtMRP.Size            = new System.Drawing.Size(240, 24);
        txtMRP.TabIndex        = 17;
        txtMRP.TextChanged  += CurrencyTextBox_TextChanged;
        txtMRP.KeyPress     += CurrencyTextBox_KeyPress;
        txtMRP.Leave        += CurrencyTextBox_Leave;

        // Jewellery extra fields — row 4 right (y=191)
        lblOurPrice.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblOurPrice.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblOurPrice.Location  = new System.Drawing.Point(420, 191);
        lblOurPrice.Name      = "lblOurPrice";
        lblOurPrice.Size      = new System.Drawing.Size(110, 20);
        lblOurPrice.TabIndex  = 18;
        lblOurPrice.Text      = "Our Price (₹)";

        txtOurPrice.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtOurPrice.Location = new System.Drawing.Point(532, 185);
        txtOurPrice.Name     = "txtOurPrice";
        txtOurPrice.Size     = new System.Drawing.Size(240, 24);
        txtOurPrice.TabIndex = 19;
        txtOurPrice.TextChanged  += CurrencyTextBox_TextChanged;
        txtOurPrice.KeyPress     += CurrencyTextBox_KeyPress;
        txtOurPrice.Leave        += CurrencyTextBox_Leave;

        // ---- Section: Code Settings ----
        lblCodeSettingsSection.Font      = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
        lblCodeSettingsSection.ForeColor = System.Drawing.Color.FromArgb(30, 80, 162);
        lblCodeSettingsSection.Location  = new System.Drawing.Point(28, 257);
        lblCodeSettingsSection.Name      = "lblCodeSettingsSection";
        lblCodeSettingsSection.Size      = new System.Drawing.Size(744, 22);
        lblCodeSettingsSection.TabIndex  = 26;
        lblCodeSettingsSection.Text      = "Code Settings";
        lblCodeSettingsSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        pnlCodeSettingsDivider.BackColor = System.Drawing.Color.FromArgb(225, 229, 236);
        pnlCodeSettingsDivider.Location  = new System.Drawing.Point(28, 281);
        pnlCodeSettingsDivider.Name      = "pnlCodeSettingsDivider";
        pnlCodeSettingsDivider.Size      = new System.Drawing.Size(744, 1);
        pnlCodeSettingsDivider.TabIndex  = 27;

        lblDomain.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblDomain.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblDomain.Location  = new System.Drawing.Point(28, 12);
        lblDomain.Name      = "lblDomain";
        lblDomain.Size      = new System.Drawing.Size(110, 20);
        lblDomain.TabIndex  = 0;
        lblDomain.Text      = "Domain";

        cmbDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbDomain.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbDomain.Height        = 25;
        cmbDomain.Location      = new System.Drawing.Point(142, 10);
        cmbDomain.Name          = "cmbDomain";
        cmbDomain.Size          = new System.Drawing.Size(240, 25);
        cmbDomain.TabIndex      = 1;

        lblBarcodeType.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblBarcodeType.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblBarcodeType.Location  = new System.Drawing.Point(28, 296);
        lblBarcodeType.Name      = "lblBarcodeType";
        lblBarcodeType.Size      = new System.Drawing.Size(110, 20);
        lblBarcodeType.TabIndex  = 28;
        lblBarcodeType.Text      = "Barcode Type";

        cmbBarcodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbBarcodeType.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbBarcodeType.Height        = 25;
        cmbBarcodeType.Location      = new System.Drawing.Point(142, 290);
        cmbBarcodeType.Name          = "cmbBarcodeType";
        cmbBarcodeType.Size          = new System.Drawing.Size(240, 25);
        cmbBarcodeType.TabIndex      = 29;

        lblSymbology.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblSymbology.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblSymbology.Location  = new System.Drawing.Point(420, 296);
        lblSymbology.Name      = "lblSymbology";
        lblSymbology.Size      = new System.Drawing.Size(110, 20);
        lblSymbology.TabIndex  = 30;
        lblSymbology.Text      = "Symbology";

        cmbSymbology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbSymbology.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbSymbology.Height        = 25;
        cmbSymbology.Location      = new System.Drawing.Point(532, 290);
        cmbSymbology.Name          = "cmbSymbology";
        cmbSymbology.Size          = new System.Drawing.Size(240, 25);
        cmbSymbology.TabIndex      = 31;

        lblImageFormat.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblImageFormat.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblImageFormat.Location  = new System.Drawing.Point(28, 331);
        lblImageFormat.Name      = "lblImageFormat";
        lblImageFormat.Size      = new System.Drawing.Size(110, 20);
        lblImageFormat.TabIndex  = 32;
        lblImageFormat.Text      = "Image Format";

        cmbImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbImageFormat.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbImageFormat.Height        = 25;
        cmbImageFormat.Location      = new System.Drawing.Point(142, 325);
        cmbImageFormat.Name          = "cmbImageFormat";
        cmbImageFormat.Size          = new System.Drawing.Size(240, 25);
        cmbImageFormat.TabIndex      = 33;

        lblQRCodeMode.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblQRCodeMode.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblQRCodeMode.Location  = new System.Drawing.Point(420, 331);
        lblQRCodeMode.Name      = "lblQRCodeMode";
        lblQRCodeMode.Size      = new System.Drawing.Size(110, 20);
        lblQRCodeMode.TabIndex  = 34;
        lblQRCodeMode.Text      = "QR Code Mode";

        cmbQRCodeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbQRCodeMode.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbQRCodeMode.Height        = 25;
        cmbQRCodeMode.Location      = new System.Drawing.Point(532, 325);
        cmbQRCodeMode.Name          = "cmbQRCodeMode";
        cmbQRCodeMode.Size          = new System.Drawing.Size(240, 25);
        cmbQRCodeMode.TabIndex      = DomainRowHeight;

        // Summary Fields (second column)
        lblSummaryFields.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblSummaryFields.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblSummaryFields.Location  = new System.Drawing.Point(820, 47);
        lblSummaryFields.Name      = "lblSummaryFields";
        lblSummaryFields.Size      = new System.Drawing.Size(380, 20);
        lblSummaryFields.TabIndex  = 43;
        lblSummaryFields.Text      = "Include in QR Summary";

        clbSummaryFields.CheckOnClick = true;
        clbSummaryFields.ColumnWidth  = 190;
        clbSummaryFields.Font         = new System.Drawing.Font("Segoe UI", 9.5F);
        clbSummaryFields.Location     = new System.Drawing.Point(820, 71);
        clbSummaryFields.MultiColumn  = true;
        clbSummaryFields.Name         = "clbSummaryFields";
        clbSummaryFields.Size         = new System.Drawing.Size(380, 422);
        clbSummaryFields.TabIndex     = 44;

        // Label row (y=364) | Label Size (y=360)
        chkIncludeLabel.Checked       = true;
        chkIncludeLabel.CheckState    = System.Windows.Forms.CheckState.Checked;
        chkIncludeLabel.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        chkIncludeLabel.ForeColor     = System.Drawing.Color.FromArgb(70, 78, 95);
        chkIncludeLabel.Location      = new System.Drawing.Point(28, 364);
        chkIncludeLabel.Name          = "chkIncludeLabel";
        chkIncludeLabel.Size          = new System.Drawing.Size(242, 24);
        chkIncludeLabel.TabIndex      = 36;
        chkIncludeLabel.Text          = "Include text label on barcode";

        lblLabelSize.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblLabelSize.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblLabelSize.Location  = new System.Drawing.Point(420, 366);
        lblLabelSize.Name      = "lblLabelSize";
        lblLabelSize.Size      = new System.Drawing.Size(110, 20);
        lblLabelSize.TabIndex  = 37;
        lblLabelSize.Text      = "Label Size";

        cmbLabelSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbLabelSize.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbLabelSize.Height        = 25;
        cmbLabelSize.Location      = new System.Drawing.Point(532, 360);
        cmbLabelSize.Name          = "cmbLabelSize";
        cmbLabelSize.Size          = new System.Drawing.Size(240, 25);
        cmbLabelSize.TabIndex      = 38;

        // Print Offset (y=395) — near Label Size
        lblPrintOffsetX.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblPrintOffsetX.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblPrintOffsetX.Location  = new System.Drawing.Point(28, 401);
        lblPrintOffsetX.Name      = "lblPrintOffsetX";
        lblPrintOffsetX.Size      = new System.Drawing.Size(100, 20);
        lblPrintOffsetX.TabIndex  = 39;
        lblPrintOffsetX.Text      = "Offset X (mm)";

        numPrintOffsetX.DecimalPlaces  = 1;
        numPrintOffsetX.Font           = new System.Drawing.Font("Segoe UI", 9.5F);
        numPrintOffsetX.Increment      = new decimal(new int[] { 5, 0, 0, 65536 });
        numPrintOffsetX.Location       = new System.Drawing.Point(132, 395);
        numPrintOffsetX.Maximum        = new decimal(new int[] { 20, 0, 0, 0 });
        numPrintOffsetX.Minimum        = new decimal(new int[] { 20, 0, 0, -2147483648 });
        numPrintOffsetX.Name           = "numPrintOffsetX";
        numPrintOffsetX.Size           = new System.Drawing.Size(60, 24);
        numPrintOffsetX.TabIndex       = 40;
        numPrintOffsetX.TextAlign      = System.Windows.Forms.HorizontalAlignment.Center;

        lblPrintOffsetY.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblPrintOffsetY.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblPrintOffsetY.Location  = new System.Drawing.Point(200, 401);
        lblPrintOffsetY.Name      = "lblPrintOffsetY";
        lblPrintOffsetY.Size      = new System.Drawing.Size(100, 20);
        lblPrintOffsetY.TabIndex  = 41;
        lblPrintOffsetY.Text      = "Offset Y (mm)";

        numPrintOffsetY.DecimalPlaces  = 1;
        numPrintOffsetY.Font           = new System.Drawing.Font("Segoe UI", 9.5F);
        numPrintOffsetY.Increment      = new decimal(new int[] { 5, 0, 0, 65536 });
        numPrintOffsetY.Location       = new System.Drawing.Point(304, 395);
        numPrintOffsetY.Maximum        = new decimal(new int[] { 20, 0, 0, 0 });
        numPrintOffsetY.Minimum        = new decimal(new int[] { 20, 0, 0, -2147483648 });
        numPrintOffsetY.Name           = "numPrintOffsetY";
        numPrintOffsetY.Size           = new System.Drawing.Size(60, 24);
        numPrintOffsetY.TabIndex       = 42;
        numPrintOffsetY.TextAlign      = System.Windows.Forms.HorizontalAlignment.Center;

        // ---- Section: Output ----
        lblOutputSection.Font      = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
        lblOutputSection.ForeColor = System.Drawing.Color.FromArgb(30, 80, 162);
        lblOutputSection.Location  = new System.Drawing.Point(28, 432);
        lblOutputSection.Name      = "lblOutputSection";
        lblOutputSection.Size      = new System.Drawing.Size(744, 22);
        lblOutputSection.TabIndex  = 45;
        lblOutputSection.Text      = "Output";
        lblOutputSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        pnlOutputDivider.BackColor = System.Drawing.Color.FromArgb(225, 229, 236);
        pnlOutputDivider.Location  = new System.Drawing.Point(28, 456);
        pnlOutputDivider.Name      = "pnlOutputDivider";
        pnlOutputDivider.Size      = new System.Drawing.Size(744, 1);
        pnlOutputDivider.TabIndex  = 46;

        // Output Directory (y=471)
        lblOutputDirSingle.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        lblOutputDirSingle.ForeColor     = System.Drawing.Color.FromArgb(70, 78, 95);
        lblOutputDirSingle.Location      = new System.Drawing.Point(28, 471);
        lblOutputDirSingle.Name          = "lblOutputDirSingle";
        lblOutputDirSingle.Size          = new System.Drawing.Size(114, 20);
        lblOutputDirSingle.TabIndex      = 47;
        lblOutputDirSingle.Text          = "Output Directory *";

        txtOutputDirSingle.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtOutputDirSingle.Location = new System.Drawing.Point(142, 465);
        txtOutputDirSingle.Name     = "txtOutputDirSingle";
        txtOutputDirSingle.ReadOnly = true;
        txtOutputDirSingle.Size     = new System.Drawing.Size(566, 24);
        txtOutputDirSingle.TabIndex = 48;

        btnBrowseOutputSingle.BeforeTouchSize          = new System.Drawing.Size(NavCollapsedWidth, 24);
        btnBrowseOutputSingle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(210, 220, 235);
        btnBrowseOutputSingle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(230, 235, 245);
        btnBrowseOutputSingle.FlatStyle                = System.Windows.Forms.FlatStyle.Flat;
        btnBrowseOutputSingle.Font                     = new System.Drawing.Font("Segoe UI", 9.5F);
        btnBrowseOutputSingle.Location                 = new System.Drawing.Point(716, 465);
        btnBrowseOutputSingle.Name                     = "btnBrowseOutputSingle";
        btnBrowseOutputSingle.Size                     = new System.Drawing.Size(NavCollapsedWidth, 24);
        btnBrowseOutputSingle.TabIndex                 = 49;
        btnBrowseOutputSingle.Text                     = "...";
        btnBrowseOutputSingle.Click                   += btnBrowseOutputSingle_Click;

        // Generate + Print buttons (one row)
        btnGenerate.BackColor                          = System.Drawing.Color.FromArgb(30, 80, 162);
        btnGenerate.BeforeTouchSize                    = new System.Drawing.Size(110, 40);
        btnGenerate.FlatAppearance.MouseDownBackColor  = System.Drawing.Color.FromArgb(90, 140, 210);
        btnGenerate.FlatAppearance.MouseOverBackColor  = System.Drawing.Color.FromArgb(50, 100, 180);
        btnGenerate.FlatStyle                          = System.Windows.Forms.FlatStyle.Flat;
        btnGenerate.Font                               = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        btnGenerate.ForeColor                          = System.Drawing.Color.White;
        btnGenerate.Location                           = new System.Drawing.Point(536, 506);
        btnGenerate.Name                               = "btnGenerate";
        btnGenerate.Size                               = new System.Drawing.Size(110, 40);
        btnGenerate.TabIndex                           = 50;
        btnGenerate.Text                               = "Generate";
        btnGenerate.Click                             += btnGenerate_Click;

        btnPrint.BeforeTouchSize                       = new System.Drawing.Size(110, 40);
        btnPrint.FlatAppearance.MouseDownBackColor     = System.Drawing.Color.FromArgb(210, 220, 235);
        btnPrint.FlatAppearance.MouseOverBackColor     = System.Drawing.Color.FromArgb(230, 235, 245);
        btnPrint.FlatStyle                             = System.Windows.Forms.FlatStyle.Flat;
        btnPrint.Font                                  = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        btnPrint.Location                              = new System.Drawing.Point(662, 506);
        btnPrint.Name                                  = "btnPrint";
        btnPrint.Size                                  = new System.Drawing.Size(110, 40);
        btnPrint.TabIndex                              = 51;
        btnPrint.Text                                  = "Print";
        btnPrint.Click                                += btnPrint_Click;

        lblPrintCopies.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblPrintCopies.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblPrintCopies.Location  = new System.Drawing.Point(28, 517);
        lblPrintCopies.Name      = "lblPrintCopies";
        lblPrintCopies.Size      = new System.Drawing.Size(60, 20);
        lblPrintCopies.TabIndex  = 52;
        lblPrintCopies.Text      = "Copies";

        numPrintCopies.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        numPrintCopies.Location = new System.Drawing.Point(94, 511);
        numPrintCopies.Maximum  = new decimal(new int[] { 999, 0, 0, 0 });
        numPrintCopies.Minimum  = new decimal(new int[] { 1, 0, 0, 0 });
        numPrintCopies.Name     = "numPrintCopies";
        numPrintCopies.Size     = new System.Drawing.Size(60, 24);
        numPrintCopies.TabIndex = 53;
        numPrintCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        numPrintCopies.Value    = new decimal(new int[] { 1, 0, 0, 0 });

        lblPrintStrategy.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblPrintStrategy.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblPrintStrategy.Location  = new System.Drawing.Point(420, 401);
        lblPrintStrategy.Name      = "lblPrintStrategy";
        lblPrintStrategy.Size      = new System.Drawing.Size(110, 20);
        lblPrintStrategy.TabIndex  = 143;
        lblPrintStrategy.Text      = "Print Via";

        cmbPrintStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbPrintStrategy.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbPrintStrategy.Height        = 25;
        cmbPrintStrategy.Location      = new System.Drawing.Point(532, 395);
        cmbPrintStrategy.Name          = "cmbPrintStrategy";
        cmbPrintStrategy.Size          = new System.Drawing.Size(240, 25);
        cmbPrintStrategy.TabIndex      = 144;

        // Status (y=556)
        lblStatusSingle.Font      = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
        lblStatusSingle.ForeColor = System.Drawing.Color.FromArgb(0, 130, 70);
        lblStatusSingle.Location  = new System.Drawing.Point(28, 556);
        lblStatusSingle.Name      = "lblStatusSingle";
        lblStatusSingle.Size      = new System.Drawing.Size(744, 22);
        lblStatusSingle.TabIndex  = NavCollapsedWidth;
        lblStatusSingle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        // pnlPageBatch
        pnlPageBatch.Controls.Add(gridInventory);
        pnlPageBatch.Controls.Add(pnlBatchControls);
        pnlPageBatch.Dock     = System.Windows.Forms.DockStyle.Fill;
        pnlPageBatch.Location = new System.Drawing.Point(NavExpandedWidth, 44);
        pnlPageBatch.Name     = "pnlPageBatch";
        pnlPageBatch.Size     = new System.Drawing.Size(1060, 705);
        pnlPageBatch.TabIndex = 2;

        // gridInventory
        gridInventory.AccessibleName          = "Table";
        gridInventory.AllowResizingColumns    = true;
        gridInventory.Dock                    = System.Windows.Forms.DockStyle.Fill;
        gridInventory.Location                = new System.Drawing.Point(0, 435);
        gridInventory.Name                    = "gridInventory";
        gridInventory.Size                    = new System.Drawing.Size(1277, 239);
        gridInventory.TabIndex                = 0;

        // pnlBatchControls
        pnlBatchControls.Controls.Add(lblDataImportSection);
        pnlBatchControls.Controls.Add(pnlDataImportDivider);
        pnlBatchControls.Controls.Add(lblExcelFile);
        pnlBatchControls.Controls.Add(txtExcelFile);
        pnlBatchControls.Controls.Add(btnBrowseExcel);
        pnlBatchControls.Controls.Add(lblCodeSettingsSectionBatch);
        pnlBatchControls.Controls.Add(pnlCodeSettingsDividerBatch);
        pnlBatchControls.Controls.Add(lblBarcodeTypeBatch);
        pnlBatchControls.Controls.Add(cmbBarcodeTypeBatch);
        pnlBatchControls.Controls.Add(lblSymbologyBatch);
        pnlBatchControls.Controls.Add(cmbSymbologyBatch);
        pnlBatchControls.Controls.Add(lblImageFormatBatch);
        pnlBatchControls.Controls.Add(cmbImageFormatBatch);
        pnlBatchControls.Controls.Add(lblQRCodeModeBatch);
        pnlBatchControls.Controls.Add(cmbQRCodeModeBatch);
        pnlBatchControls.Controls.Add(chkIncludeLabelBatch);
        pnlBatchControls.Controls.Add(lblLabelSizeBatch);
        pnlBatchControls.Controls.Add(cmbLabelSizeBatch);
        pnlBatchControls.Controls.Add(lblSummaryFieldsBatch);
        pnlBatchControls.Controls.Add(clbSummaryFieldsBatch);
        pnlBatchControls.Controls.Add(lblOutputSectionBatch);
        pnlBatchControls.Controls.Add(pnlOutputDividerBatch);
        pnlBatchControls.Controls.Add(lblOutputDirBatch);
        pnlBatchControls.Controls.Add(txtOutputDirBatch);
        pnlBatchControls.Controls.Add(btnBrowseOutputBatch);
        pnlBatchControls.Controls.Add(btnGenerateBatch);
        pnlBatchControls.Controls.Add(btnPrintBatch);
        pnlBatchControls.Controls.Add(lblPrintStrategyBatch);
        pnlBatchControls.Controls.Add(cmbPrintStrategyBatch);
        pnlBatchControls.Controls.Add(lblCopiesColumnBatch);
        pnlBatchControls.Controls.Add(cmbCopiesColumnBatch);
        pnlBatchControls.Controls.Add(progressBar);
        pnlBatchControls.Controls.Add(lblBatchStatus);
        pnlBatchControls.Dock     = System.Windows.Forms.DockStyle.Top;
        pnlBatchControls.Location = new System.Drawing.Point(0, 0);
        pnlBatchControls.Name     = "pnlBatchControls";
        pnlBatchControls.Padding  = new System.Windows.Forms.Padding(16, 10, 12, 10);
        pnlBatchControls.Size     = new System.Drawing.Size(1277, 435);
        pnlBatchControls.TabIndex = 1;

        // ---- Section: Data Import ----
        lblDataImportSection.Font      = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
        lblDataImportSection.ForeColor = System.Drawing.Color.FromArgb(30, 80, 162);
        lblDataImportSection.Location  = new System.Drawing.Point(28, 16);
        lblDataImportSection.Name      = "lblDataImportSection";
        lblDataImportSection.Size      = new System.Drawing.Size(744, 22);
        lblDataImportSection.TabIndex  = 2;
        lblDataImportSection.Text      = "Data Import";
        lblDataImportSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        pnlDataImportDivider.BackColor = System.Drawing.Color.FromArgb(225, 229, 236);
        pnlDataImportDivider.Location  = new System.Drawing.Point(28, 40);
        pnlDataImportDivider.Name      = "pnlDataImportDivider";
        pnlDataImportDivider.Size      = new System.Drawing.Size(744, 1);
        pnlDataImportDivider.TabIndex  = 3;

        lblExcelFile.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblExcelFile.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblExcelFile.Location  = new System.Drawing.Point(28, 55);
        lblExcelFile.Name      = "lblExcelFile";
        lblExcelFile.Size      = new System.Drawing.Size(110, 20);
        lblExcelFile.TabIndex  = 4;
        lblExcelFile.Text      = "Excel File *";

        txtExcelFile.Font     = new System.Drawing.Font("Segoe UI", 9.5F);
        txtExcelFile.Location = new System.Drawing.Point(142, 49);
        txtExcelFile.Name     = "txtExcelFile";
        txtExcelFile.ReadOnly = true;
        txtExcelFile.Size     = new System.Drawing.Size(568, 24);
        txtExcelFile.TabIndex = 5;
        txtExcelFile.TextChanged += txtExcelFile_TextChanged;

        btnBrowseExcel.BeforeTouchSize                   = new System.Drawing.Size(NavCollapsedWidth, 26);
        btnBrowseExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(210, 220, 235);
        btnBrowseExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(230, 235, 245);
        btnBrowseExcel.FlatStyle                         = System.Windows.Forms.FlatStyle.Flat;
        btnBrowseExcel.Font                              = new System.Drawing.Font("Segoe UI", 9.5F);
        btnBrowseExcel.Location                          = new System.Drawing.Point(716, 48);
        btnBrowseExcel.Name                              = "btnBrowseExcel";
        btnBrowseExcel.Size                              = new System.Drawing.Size(NavCollapsedWidth, 26);
        btnBrowseExcel.TabIndex                          = 6;
        btnBrowseExcel.Text                              = "...";
        btnBrowseExcel.Click                            += btnBrowseExcel_Click;

        // ---- Section: Code Settings (Batch) ----
        lblCodeSettingsSectionBatch.Font      = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
        lblCodeSettingsSectionBatch.ForeColor = System.Drawing.Color.FromArgb(30, 80, 162);
        lblCodeSettingsSectionBatch.Location  = new System.Drawing.Point(28, 90);
        lblCodeSettingsSectionBatch.Name      = "lblCodeSettingsSectionBatch";
        lblCodeSettingsSectionBatch.Size      = new System.Drawing.Size(744, 22);
        lblCodeSettingsSectionBatch.TabIndex  = 8;
        lblCodeSettingsSectionBatch.Text      = "Code Settings";
        lblCodeSettingsSectionBatch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        pnlCodeSettingsDividerBatch.BackColor = System.Drawing.Color.FromArgb(225, 229, 236);
        pnlCodeSettingsDividerBatch.Location  = new System.Drawing.Point(28, 114);
        pnlCodeSettingsDividerBatch.Name      = "pnlCodeSettingsDividerBatch";
        pnlCodeSettingsDividerBatch.Size      = new System.Drawing.Size(744, 1);
        pnlCodeSettingsDividerBatch.TabIndex  = 9;

        lblBarcodeTypeBatch.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblBarcodeTypeBatch.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblBarcodeTypeBatch.Location  = new System.Drawing.Point(28, 129);
        lblBarcodeTypeBatch.Name      = "lblBarcodeTypeBatch";
        lblBarcodeTypeBatch.Size      = new System.Drawing.Size(110, 20);
        lblBarcodeTypeBatch.TabIndex  = 10;
        lblBarcodeTypeBatch.Text      = "Barcode Type";

        cmbBarcodeTypeBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbBarcodeTypeBatch.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbBarcodeTypeBatch.Height        = 25;
        cmbBarcodeTypeBatch.Location      = new System.Drawing.Point(142, 123);
        cmbBarcodeTypeBatch.Name          = "cmbBarcodeTypeBatch";
        cmbBarcodeTypeBatch.Size          = new System.Drawing.Size(240, 25);
        cmbBarcodeTypeBatch.TabIndex      = 11;

        lblSymbologyBatch.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblSymbologyBatch.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblSymbologyBatch.Location  = new System.Drawing.Point(420, 129);
        lblSymbologyBatch.Name      = "lblSymbologyBatch";
        lblSymbologyBatch.Size      = new System.Drawing.Size(110, 20);
        lblSymbologyBatch.TabIndex  = 12;
        lblSymbologyBatch.Text      = "Symbology";

        cmbSymbologyBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbSymbologyBatch.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbSymbologyBatch.Height        = 25;
        cmbSymbologyBatch.Location      = new System.Drawing.Point(532, 123);
        cmbSymbologyBatch.Name          = "cmbSymbologyBatch";
        cmbSymbologyBatch.Size          = new System.Drawing.Size(240, 25);
        cmbSymbologyBatch.TabIndex      = 13;

        lblImageFormatBatch.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblImageFormatBatch.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblImageFormatBatch.Location  = new System.Drawing.Point(28, 164);
        lblImageFormatBatch.Name      = "lblImageFormatBatch";
        lblImageFormatBatch.Size      = new System.Drawing.Size(110, 20);
        lblImageFormatBatch.TabIndex  = 14;
        lblImageFormatBatch.Text      = "Image Format";

        cmbImageFormatBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbImageFormatBatch.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbImageFormatBatch.Height        = 25;
        cmbImageFormatBatch.Location      = new System.Drawing.Point(142, 158);
        cmbImageFormatBatch.Name          = "cmbImageFormatBatch";
        cmbImageFormatBatch.Size          = new System.Drawing.Size(240, 25);
        cmbImageFormatBatch.TabIndex      = 15;

        lblQRCodeModeBatch.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblQRCodeModeBatch.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblQRCodeModeBatch.Location  = new System.Drawing.Point(420, 164);
        lblQRCodeModeBatch.Name      = "lblQRCodeModeBatch";
        lblQRCodeModeBatch.Size      = new System.Drawing.Size(110, 20);
        lblQRCodeModeBatch.TabIndex  = 16;
        lblQRCodeModeBatch.Text      = "QR Code Mode";

        cmbQRCodeModeBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbQRCodeModeBatch.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbQRCodeModeBatch.Height        = 25;
        cmbQRCodeModeBatch.Location      = new System.Drawing.Point(532, 158);
        cmbQRCodeModeBatch.Name          = "cmbQRCodeModeBatch";
        cmbQRCodeModeBatch.Size          = new System.Drawing.Size(240, 25);
        cmbQRCodeModeBatch.TabIndex      = 17;

        chkIncludeLabelBatch.Checked     = true;
        chkIncludeLabelBatch.CheckState  = System.Windows.Forms.CheckState.Checked;
        chkIncludeLabelBatch.Font        = new System.Drawing.Font("Segoe UI", 9.5F);
        chkIncludeLabelBatch.ForeColor   = System.Drawing.Color.FromArgb(70, 78, 95);
        chkIncludeLabelBatch.Location    = new System.Drawing.Point(28, 197);
        chkIncludeLabelBatch.Name        = "chkIncludeLabelBatch";
        chkIncludeLabelBatch.Size        = new System.Drawing.Size(242, 24);
        chkIncludeLabelBatch.TabIndex    = 18;
        chkIncludeLabelBatch.Text        = "Include text label on barcode";

        lblLabelSizeBatch.Font           = new System.Drawing.Font("Segoe UI", 9.5F);
        lblLabelSizeBatch.ForeColor      = System.Drawing.Color.FromArgb(70, 78, 95);
        lblLabelSizeBatch.Location       = new System.Drawing.Point(420, 199);
        lblLabelSizeBatch.Name           = "lblLabelSizeBatch";
        lblLabelSizeBatch.Size           = new System.Drawing.Size(110, 20);
        lblLabelSizeBatch.TabIndex       = 19;
        lblLabelSizeBatch.Text           = "Label Size";

        cmbLabelSizeBatch.DropDownStyle  = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbLabelSizeBatch.Font           = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbLabelSizeBatch.Height         = 25;
        cmbLabelSizeBatch.Location       = new System.Drawing.Point(532, 193);
        cmbLabelSizeBatch.Name           = "cmbLabelSizeBatch";
        cmbLabelSizeBatch.Size           = new System.Drawing.Size(240, 25);
        cmbLabelSizeBatch.TabIndex       = 20;

        // Summary Fields (second column)
        lblSummaryFieldsBatch.Font       = new System.Drawing.Font("Segoe UI", 9.5F);
        lblSummaryFieldsBatch.ForeColor  = System.Drawing.Color.FromArgb(70, 78, 95);
        lblSummaryFieldsBatch.Location   = new System.Drawing.Point(820, 16);
        lblSummaryFieldsBatch.Name       = "lblSummaryFieldsBatch";
        lblSummaryFieldsBatch.Size       = new System.Drawing.Size(380, 20);
        lblSummaryFieldsBatch.TabIndex   = 21;
        lblSummaryFieldsBatch.Text       = "Include in QR Summary";

        clbSummaryFieldsBatch.CheckOnClick = true;
        clbSummaryFieldsBatch.ColumnWidth  = 190;
        clbSummaryFieldsBatch.Font         = new System.Drawing.Font("Segoe UI", 9.5F);
        clbSummaryFieldsBatch.Location     = new System.Drawing.Point(820, 40);
        clbSummaryFieldsBatch.MultiColumn  = true;
        clbSummaryFieldsBatch.Name         = "clbSummaryFieldsBatch";
        clbSummaryFieldsBatch.Size         = new System.Drawing.Size(380, 327);
        clbSummaryFieldsBatch.TabIndex     = 22;

        // ---- Section: Output (Batch) ----
        lblOutputSectionBatch.Font       = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
        lblOutputSectionBatch.ForeColor  = System.Drawing.Color.FromArgb(30, 80, 162);
        lblOutputSectionBatch.Location   = new System.Drawing.Point(28, 269);
        lblOutputSectionBatch.Name       = "lblOutputSectionBatch";
        lblOutputSectionBatch.Size       = new System.Drawing.Size(744, 22);
        lblOutputSectionBatch.TabIndex   = 23;
        lblOutputSectionBatch.Text       = "Output";
        lblOutputSectionBatch.TextAlign  = System.Drawing.ContentAlignment.MiddleLeft;

        pnlOutputDividerBatch.BackColor  = System.Drawing.Color.FromArgb(225, 229, 236);
        pnlOutputDividerBatch.Location   = new System.Drawing.Point(28, 293);
        pnlOutputDividerBatch.Name       = "pnlOutputDividerBatch";
        pnlOutputDividerBatch.Size       = new System.Drawing.Size(744, 1);
        pnlOutputDividerBatch.TabIndex   = 24;

        lblOutputDirBatch.Font           = new System.Drawing.Font("Segoe UI", 9.5F);
        lblOutputDirBatch.ForeColor      = System.Drawing.Color.FromArgb(70, 78, 95);
        lblOutputDirBatch.Location       = new System.Drawing.Point(28, 308);
        lblOutputDirBatch.Name           = "lblOutputDirBatch";
        lblOutputDirBatch.Size           = new System.Drawing.Size(114, 20);
        lblOutputDirBatch.TabIndex       = 25;
        lblOutputDirBatch.Text           = "Output Directory *";

        txtOutputDirBatch.Font           = new System.Drawing.Font("Segoe UI", 9.5F);
        txtOutputDirBatch.Location       = new System.Drawing.Point(142, 302);
        txtOutputDirBatch.Name           = "txtOutputDirBatch";
        txtOutputDirBatch.ReadOnly       = true;
        txtOutputDirBatch.Size           = new System.Drawing.Size(568, 24);
        txtOutputDirBatch.TabIndex       = 26;

        btnBrowseOutputBatch.BeforeTouchSize                   = new System.Drawing.Size(NavCollapsedWidth, 26);
        btnBrowseOutputBatch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(210, 220, 235);
        btnBrowseOutputBatch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(230, 235, 245);
        btnBrowseOutputBatch.FlatStyle                         = System.Windows.Forms.FlatStyle.Flat;
        btnBrowseOutputBatch.Font                              = new System.Drawing.Font("Segoe UI", 9.5F);
        btnBrowseOutputBatch.Location                          = new System.Drawing.Point(716, 300);
        btnBrowseOutputBatch.Name                              = "btnBrowseOutputBatch";
        btnBrowseOutputBatch.Size                              = new System.Drawing.Size(NavCollapsedWidth, 26);
        btnBrowseOutputBatch.TabIndex                          = 27;
        btnBrowseOutputBatch.Text                              = "...";
        btnBrowseOutputBatch.Click                            += btnBrowseOutputBatch_Click;

        btnGenerateBatch.BackColor                             = System.Drawing.Color.FromArgb(30, 80, 162);
        btnGenerateBatch.BeforeTouchSize                       = new System.Drawing.Size(130, 36);
        btnGenerateBatch.FlatAppearance.MouseDownBackColor     = System.Drawing.Color.FromArgb(90, 140, 210);
        btnGenerateBatch.FlatAppearance.MouseOverBackColor     = System.Drawing.Color.FromArgb(50, 100, 180);
        btnGenerateBatch.FlatStyle                             = System.Windows.Forms.FlatStyle.Flat;
        btnGenerateBatch.Font                                  = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        btnGenerateBatch.ForeColor                             = System.Drawing.Color.White;
        btnGenerateBatch.Location                              = new System.Drawing.Point(28, 344);
        btnGenerateBatch.Name                                  = "btnGenerateBatch";
        btnGenerateBatch.Size                                  = new System.Drawing.Size(130, 36);
        btnGenerateBatch.TabIndex                              = 28;
        btnGenerateBatch.Text                                  = "Generate All";
        btnGenerateBatch.Click                                += btnGenerateBatch_Click;

        btnPrintBatch.BeforeTouchSize                          = new System.Drawing.Size(130, 36);
        btnPrintBatch.FlatAppearance.MouseDownBackColor        = System.Drawing.Color.FromArgb(210, 220, 235);
        btnPrintBatch.FlatAppearance.MouseOverBackColor        = System.Drawing.Color.FromArgb(230, 235, 245);
        btnPrintBatch.FlatStyle                                = System.Windows.Forms.FlatStyle.Flat;
        btnPrintBatch.Font                                     = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
        btnPrintBatch.Location                                 = new System.Drawing.Point(166, 344);
        btnPrintBatch.Name                                     = "btnPrintBatch";
        btnPrintBatch.Size                                     = new System.Drawing.Size(130, 36);
        btnPrintBatch.TabIndex                                 = 29;
        btnPrintBatch.Text                                     = "Print All";
        btnPrintBatch.Click                                   += btnPrintBatch_Click;

        // Print strategy and copies column mapping (y=234)
        lblPrintStrategyBatch.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblPrintStrategyBatch.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblPrintStrategyBatch.Location  = new System.Drawing.Point(420, 234);
        lblPrintStrategyBatch.Name      = "lblPrintStrategyBatch";
        lblPrintStrategyBatch.Size      = new System.Drawing.Size(110, 20);
        lblPrintStrategyBatch.TabIndex  = 121;
        lblPrintStrategyBatch.Text      = "Print Via";

        cmbPrintStrategyBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbPrintStrategyBatch.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbPrintStrategyBatch.Height        = 25;
        cmbPrintStrategyBatch.Location      = new System.Drawing.Point(532, 228);
        cmbPrintStrategyBatch.Name          = "cmbPrintStrategyBatch";
        cmbPrintStrategyBatch.Size          = new System.Drawing.Size(240, 25);
        cmbPrintStrategyBatch.TabIndex      = 122;

        lblCopiesColumnBatch.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblCopiesColumnBatch.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblCopiesColumnBatch.Location  = new System.Drawing.Point(28, 234);
        lblCopiesColumnBatch.Name      = "lblCopiesColumnBatch";
        lblCopiesColumnBatch.Size      = new System.Drawing.Size(110, 20);
        lblCopiesColumnBatch.TabIndex  = 123;
        lblCopiesColumnBatch.Text      = "No Of Copies";

        cmbCopiesColumnBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbCopiesColumnBatch.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbCopiesColumnBatch.Height        = 25;
        cmbCopiesColumnBatch.Location      = new System.Drawing.Point(142, 228);
        cmbCopiesColumnBatch.Name          = "cmbCopiesColumnBatch";
        cmbCopiesColumnBatch.Size          = new System.Drawing.Size(240, 25);
        cmbCopiesColumnBatch.TabIndex      = 124;

        // Progress & status (y=395)
        progressBar.Location = new System.Drawing.Point(28, 395);
        progressBar.Name     = "progressBar";
        progressBar.Size     = new System.Drawing.Size(500, 20);
        progressBar.Style    = System.Windows.Forms.ProgressBarStyle.Continuous;
        progressBar.TabIndex = 30;

        lblBatchStatus.Font      = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
        lblBatchStatus.ForeColor = System.Drawing.Color.FromArgb(0, 130, 70);
        lblBatchStatus.Location  = new System.Drawing.Point(540, 395);
        lblBatchStatus.Name      = "lblBatchStatus";
        lblBatchStatus.Size      = new System.Drawing.Size(400, 20);
        lblBatchStatus.TabIndex  = 31;

        // pnlPreview
        pnlPreview.BackColor = System.Drawing.Color.FromArgb(245, 247, 250);
        pnlPreview.Controls.Add(tblPreview);
        pnlPreview.Dock      = System.Windows.Forms.DockStyle.Fill;
        pnlPreview.Location  = new System.Drawing.Point(0, 0);
        pnlPreview.Name      = "pnlPreview";
        pnlPreview.Padding   = new System.Windows.Forms.Padding(8, 20, 24, 20);
        pnlPreview.Size      = new System.Drawing.Size(1277, 674);
        pnlPreview.TabIndex  = 0;

        tblPreview.BackColor = System.Drawing.Color.White;
        tblPreview.ColumnCount = 1;
        tblPreview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tblPreview.Controls.Add(lblBarcodePreview, 0, 0);
        tblPreview.Controls.Add(picBarcode, 0, 1);
        tblPreview.Controls.Add(lblQRPreview, 0, 2);
        tblPreview.Controls.Add(picQRCode, 0, 3);
        tblPreview.Dock     = System.Windows.Forms.DockStyle.Fill;
        tblPreview.Location = new System.Drawing.Point(8, 20);
        tblPreview.Name     = "tblPreview";
        tblPreview.Padding  = new System.Windows.Forms.Padding(20);
        tblPreview.RowCount = 4;
        tblPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        tblPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
        tblPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        tblPreview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
        tblPreview.Size     = new System.Drawing.Size(1245, 634);
        tblPreview.TabIndex = 0;

        lblBarcodePreview.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblBarcodePreview.Font      = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
        lblBarcodePreview.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        lblBarcodePreview.Location  = new System.Drawing.Point(23, 20);
        lblBarcodePreview.Name      = "lblBarcodePreview";
        lblBarcodePreview.Size      = new System.Drawing.Size(1199, 30);
        lblBarcodePreview.TabIndex  = 0;
        lblBarcodePreview.Text      = "Barcode Preview";
        lblBarcodePreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        picBarcode.BackColor    = System.Drawing.Color.White;
        picBarcode.BorderStyle  = System.Windows.Forms.BorderStyle.FixedSingle;
        picBarcode.Dock         = System.Windows.Forms.DockStyle.Fill;
        picBarcode.Location     = new System.Drawing.Point(20, 50);
        picBarcode.Margin       = new System.Windows.Forms.Padding(0, 0, 0, 12);
        picBarcode.Name         = "picBarcode";
        picBarcode.Size         = new System.Drawing.Size(1205, 201);
        picBarcode.SizeMode     = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        picBarcode.TabIndex     = 1;
        picBarcode.TabStop      = false;

        lblQRPreview.Dock      = System.Windows.Forms.DockStyle.Fill;
        lblQRPreview.Font      = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
        lblQRPreview.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
        lblQRPreview.Location  = new System.Drawing.Point(23, 263);
        lblQRPreview.Name      = "lblQRPreview";
        lblQRPreview.Size      = new System.Drawing.Size(1199, 30);
        lblQRPreview.TabIndex  = 2;
        lblQRPreview.Text      = "QR Code Preview";
        lblQRPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        picQRCode.BackColor   = System.Drawing.Color.White;
        picQRCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        picQRCode.Dock        = System.Windows.Forms.DockStyle.Fill;
        picQRCode.Location    = new System.Drawing.Point(23, 296);
        picQRCode.Name        = "picQRCode";
        picQRCode.Size        = new System.Drawing.Size(1199, 315);
        picQRCode.SizeMode    = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        picQRCode.TabIndex    = 3;
        picQRCode.TabStop     = false;

        // pnlPageActivity
        pnlPageActivity.Controls.Add(gridActivity);
        pnlPageActivity.Controls.Add(pnlActivityControls);
        pnlPageActivity.Dock     = System.Windows.Forms.DockStyle.Fill;
        pnlPageActivity.Location = new System.Drawing.Point(NavExpandedWidth, 44);
        pnlPageActivity.Name     = "pnlPageActivity";
        pnlPageActivity.Size     = new System.Drawing.Size(1060, 705);
        pnlPageActivity.TabIndex = 3;

        // gridActivity
        gridActivity.AccessibleName          = "Table";
        gridActivity.AllowEditing            = false;
        gridActivity.AllowResizingColumns    = true;
        gridActivity.Dock                    = System.Windows.Forms.DockStyle.Fill;
        gridActivity.Location                = new System.Drawing.Point(0, 100);
        gridActivity.Name                    = "gridActivity";
        gridActivity.Size                    = new System.Drawing.Size(1277, 574);
        gridActivity.TabIndex                = 1;

        // pnlActivityControls
        pnlActivityControls.BackColor = System.Drawing.Color.White;
        pnlActivityControls.Controls.Add(lblActivityFrom);
        pnlActivityControls.Controls.Add(dtpActivityFrom);
        pnlActivityControls.Controls.Add(lblActivityTo);
        pnlActivityControls.Controls.Add(dtpActivityTo);
        pnlActivityControls.Controls.Add(btnActivitySearch);
        pnlActivityControls.Controls.Add(cmbActivityQuickRange);
        pnlActivityControls.Controls.Add(lblActivityStatus);
        pnlActivityControls.Controls.Add(lblActivityDeleteSection);
        pnlActivityControls.Controls.Add(btnActivityDeleteOlder1Month);
        pnlActivityControls.Controls.Add(btnActivityDeleteOlder3Months);
        pnlActivityControls.Dock     = System.Windows.Forms.DockStyle.Top;
        pnlActivityControls.Location = new System.Drawing.Point(0, 0);
        pnlActivityControls.Name     = "pnlActivityControls";
        pnlActivityControls.Padding  = new System.Windows.Forms.Padding(16, 10, 12, 10);
        pnlActivityControls.Size     = new System.Drawing.Size(1277, 100);
        pnlActivityControls.TabIndex = 0;

        lblActivityFrom.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblActivityFrom.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblActivityFrom.Location  = new System.Drawing.Point(16, 22);
        lblActivityFrom.Name      = "lblActivityFrom";
        lblActivityFrom.Size      = new System.Drawing.Size(40, 20);
        lblActivityFrom.TabIndex  = 0;
        lblActivityFrom.Text      = "From";

        dtpActivityFrom.CustomFormat = "dd-MMM-yyyy";
        dtpActivityFrom.Font         = new System.Drawing.Font("Segoe UI", 9.5F);
        dtpActivityFrom.Format       = System.Windows.Forms.DateTimePickerFormat.Custom;
        dtpActivityFrom.Location     = new System.Drawing.Point(60, 18);
        dtpActivityFrom.Name         = "dtpActivityFrom";
        dtpActivityFrom.Size         = new System.Drawing.Size(115, 24);
        dtpActivityFrom.TabIndex     = 1;

        lblActivityTo.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblActivityTo.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblActivityTo.Location  = new System.Drawing.Point(191, 22);
        lblActivityTo.Name      = "lblActivityTo";
        lblActivityTo.Size      = new System.Drawing.Size(30, 20);
        lblActivityTo.TabIndex  = 2;
        lblActivityTo.Text      = "To";

        dtpActivityTo.CustomFormat = "dd-MMM-yyyy";
        dtpActivityTo.Font         = new System.Drawing.Font("Segoe UI", 9.5F);
        dtpActivityTo.Format       = System.Windows.Forms.DateTimePickerFormat.Custom;
        dtpActivityTo.Location     = new System.Drawing.Point(225, 18);
        dtpActivityTo.Name         = "dtpActivityTo";
        dtpActivityTo.Size         = new System.Drawing.Size(115, 24);
        dtpActivityTo.TabIndex     = 3;

        btnActivitySearch.BackColor                            = System.Drawing.Color.FromArgb(30, 80, 162);
        btnActivitySearch.BeforeTouchSize                      = new System.Drawing.Size(90, 26);
        btnActivitySearch.FlatAppearance.MouseDownBackColor    = System.Drawing.Color.FromArgb(90, 140, 210);
        btnActivitySearch.FlatAppearance.MouseOverBackColor    = System.Drawing.Color.FromArgb(50, 100, 180);
        btnActivitySearch.FlatStyle                            = System.Windows.Forms.FlatStyle.Flat;
        btnActivitySearch.Font                                 = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
        btnActivitySearch.ForeColor                            = System.Drawing.Color.White;
        btnActivitySearch.Location                             = new System.Drawing.Point(353, 16);
        btnActivitySearch.Name                                 = "btnActivitySearch";
        btnActivitySearch.Size                                 = new System.Drawing.Size(90, 26);
        btnActivitySearch.TabIndex                             = 4;
        btnActivitySearch.Text                                 = "Search";
        btnActivitySearch.Click                               += btnActivitySearch_Click;

        cmbActivityQuickRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cmbActivityQuickRange.Font          = new System.Drawing.Font("Segoe UI", 9.5F);
        cmbActivityQuickRange.Height        = 25;
        cmbActivityQuickRange.Location      = new System.Drawing.Point(456, 16);
        cmbActivityQuickRange.Name          = "cmbActivityQuickRange";
        cmbActivityQuickRange.Size          = new System.Drawing.Size(150, 25);
        cmbActivityQuickRange.TabIndex      = 5;
        cmbActivityQuickRange.SelectedIndexChanged += cmbActivityQuickRange_SelectedIndexChanged;

        // lblActivityStatus
        lblActivityStatus.Font      = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
        lblActivityStatus.ForeColor = System.Drawing.Color.FromArgb(0, 130, 70);
        lblActivityStatus.Location  = new System.Drawing.Point(620, 22);
        lblActivityStatus.Name      = "lblActivityStatus";
        lblActivityStatus.Size      = new System.Drawing.Size(400, 20);
        lblActivityStatus.TabIndex  = 6;

        // lblActivityDeleteSection
        lblActivityDeleteSection.Font      = new System.Drawing.Font("Segoe UI", 9.5F);
        lblActivityDeleteSection.ForeColor = System.Drawing.Color.FromArgb(70, 78, 95);
        lblActivityDeleteSection.Location  = new System.Drawing.Point(16, 62);
        lblActivityDeleteSection.Name      = "lblActivityDeleteSection";
        lblActivityDeleteSection.Size      = new System.Drawing.Size(190, 20);
        lblActivityDeleteSection.TabIndex  = 7;
        lblActivityDeleteSection.Text      = "Delete activities older than";

        // btnActivityDeleteOlder1Month
        btnActivityDeleteOlder1Month.BeforeTouchSize                   = new System.Drawing.Size(130, 28);
        btnActivityDeleteOlder1Month.FlatAppearance.BorderColor        = System.Drawing.Color.FromArgb(190, 60, 60);
        btnActivityDeleteOlder1Month.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 210, 210);
        btnActivityDeleteOlder1Month.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 230, 230);
        btnActivityDeleteOlder1Month.FlatStyle                         = System.Windows.Forms.FlatStyle.Flat;
        btnActivityDeleteOlder1Month.Font                              = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        btnActivityDeleteOlder1Month.ForeColor                         = System.Drawing.Color.FromArgb(190, 60, 60);
        btnActivityDeleteOlder1Month.Location                          = new System.Drawing.Point(212, 58);
        btnActivityDeleteOlder1Month.Name                              = "btnActivityDeleteOlder1Month";
        btnActivityDeleteOlder1Month.Size                              = new System.Drawing.Size(130, 28);
        btnActivityDeleteOlder1Month.TabIndex                          = 8;
        btnActivityDeleteOlder1Month.Text                              = "1 Month";
        btnActivityDeleteOlder1Month.Click                            += btnActivityDeleteOlder1Month_Click;

        // btnActivityDeleteOlder3Months
        btnActivityDeleteOlder3Months.BeforeTouchSize                   = new System.Drawing.Size(130, 28);
        btnActivityDeleteOlder3Months.FlatAppearance.BorderColor        = System.Drawing.Color.FromArgb(190, 60, 60);
        btnActivityDeleteOlder3Months.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(240, 210, 210);
        btnActivityDeleteOlder3Months.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(250, 230, 230);
        btnActivityDeleteOlder3Months.FlatStyle                         = System.Windows.Forms.FlatStyle.Flat;
        btnActivityDeleteOlder3Months.Font                              = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
        btnActivityDeleteOlder3Months.ForeColor                         = System.Drawing.Color.FromArgb(190, 60, 60);
        btnActivityDeleteOlder3Months.Location                          = new System.Drawing.Point(350, 58);
        btnActivityDeleteOlder3Months.Name                              = "btnActivityDeleteOlder3Months";
        btnActivityDeleteOlder3Months.Size                              = new System.Drawing.Size(130, 28);
        btnActivityDeleteOlder3Months.TabIndex                          = 9;
        btnActivityDeleteOlder3Months.Text                              = "3 Months";
        btnActivityDeleteOlder3Months.Click                            += btnActivityDeleteOlder3Months_Click;

        // Form
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
        BackColor           = System.Drawing.Color.FromArgb(245, 247, 250);
        ClientSize          = new System.Drawing.Size(1280, 749);
        Controls.Add(pnlContent);
        Controls.Add(pnlNav);
        Controls.Add(pnlFooter);
        Controls.Add(pnlHeader);
        Font        = new System.Drawing.Font("Segoe UI", 9F);
        Icon        = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        MinimumSize = new System.Drawing.Size(1100, 718);
        Name        = "MainForm";
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text        = "BarcodeAssist  |  BarcodeAssist  |  BarCode & QRCode Generation Tool";
        WindowState = System.Windows.Forms.FormWindowState.Maximized;

        pnlHeader.ResumeLayout(false);
        pnlFooter.ResumeLayout(false);
        pnlNav.ResumeLayout(false);
        pnlNavHeader.ResumeLayout(false);
        pnlNavToggle.ResumeLayout(false);
        pnlNavGenerate.ResumeLayout(false);
        pnlNavBatch.ResumeLayout(false);
        pnlNavPreview.ResumeLayout(false);
        pnlNavActivity.ResumeLayout(false);
        pnlNavExit.ResumeLayout(false);
        pnlContent.ResumeLayout(false);
        pnlInputs.ResumeLayout(false);
        pnlSingleCard.ResumeLayout(false);
        pnlSingleCard.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)cmbDomain).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbBarcodeType).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbSymbology).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbImageFormat).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbQRCodeMode).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbLabelSize).EndInit();
        ((System.ComponentModel.ISupportInitialize)numPrintOffsetX).EndInit();
        ((System.ComponentModel.ISupportInitialize)numPrintOffsetY).EndInit();
        ((System.ComponentModel.ISupportInitialize)numPrintCopies).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbPrintStrategy).EndInit();
        pnlPageBatch.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridInventory).EndInit();
        pnlBatchControls.ResumeLayout(false);
        pnlBatchControls.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)cmbBarcodeTypeBatch).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbSymbologyBatch).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbImageFormatBatch).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbQRCodeModeBatch).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbLabelSizeBatch).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbPrintStrategyBatch).EndInit();
        ((System.ComponentModel.ISupportInitialize)cmbCopiesColumnBatch).EndInit();
        pnlPreview.ResumeLayout(false);
        tblPreview.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)picBarcode).EndInit();
        ((System.ComponentModel.ISupportInitialize)picQRCode).EndInit();
        pnlPageActivity.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridActivity).EndInit();
        pnlActivityControls.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)cmbActivityQuickRange).EndInit();
        ResumeLayout(false);
    }
}
