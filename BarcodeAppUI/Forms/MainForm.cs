/*
 * Main window of the barcode app: a side navigation bar switches among four content panels
 * (generate, batch, preview, activity), and the single-item form rearranges its fields for the
 * chosen industry domain. The parameterless constructor builds the controls, records each movable
 * control's designer position in _baseTop, and then fills the dropdowns. That order matters,
 * because filling the dropdowns already moves controls relative to those recorded positions. The
 * injecting constructor chains to it, then stores the services, applies saved code settings and
 * loads the activity log. The navigation handlers share _currentPage, which decides which nav item
 * keeps the selected colours.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BarcodeAppUI.Forms
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The five service fields are set only by the injecting constructor; the parameterless
        /// constructor leaves them null.
        /// </summary>
        private readonly BusinessEntity.Interfaces.UI.IBarcodeGeneratorService _barcodeService;
        private readonly BusinessEntity.Interfaces.UI.IExcelImportService _excelService;
        private readonly BusinessEntity.Interfaces.UI.IFileOutputService _fileService;
        private readonly LocalBusinessLayer.Interfaces.ICodeSettingsBl _codeSettingsBl;
        private readonly LocalBusinessLayer.Interfaces.IActivityLogBl _activityLogBl;
        /// <summary>
        /// Starts as the global Serilog logger and is replaced by a MainForm-scoped logger once
        /// services are injected.
        /// </summary>
        private Serilog.ILogger _logger = Serilog.Log.Logger;
        /// <summary>
        /// Seeded from the Windows account name of the process user.
        /// </summary>
        private string _createdBy = Environment.UserName;
        /// <summary>
        /// Starts empty rather than null, so code that reads it before any import sees zero items.
        /// </summary>
        private System.Collections.Generic.List<BusinessEntity.Models.UI.InventoryItem> _importedItems = new System.Collections.Generic.List<BusinessEntity.Models.UI.InventoryItem>();
        private bool _isSingleActionBusy;
        private bool _isBatchBusy;
        private bool _updatingDate;
        private bool _justTypedDigit;
        private bool _updatingCurrency;
        /// <summary>
        /// Pixel height of one field row, used to shift controls when domain-specific rows are
        /// shown or hidden.
        /// </summary>
        private const int DomainRowHeight = 35;
        /// <summary>
        /// Controls below the domain-specific rows that slide up or down as a block when the domain
        /// changes.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Windows.Forms.Control> _reflowOnDomainChange = new System.Collections.Generic.List<System.Windows.Forms.Control>();
        /// <summary>
        /// The description/manufacturer row, which moves separately because only the
        /// no-extra-fields case shifts it.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Windows.Forms.Control> _descriptionRowControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();
        /// <summary>
        /// Designer Top of every control in the two reflow lists, captured once so each domain
        /// change moves controls from a fixed base instead of from their current position; repeated
        /// changes therefore never accumulate offsets.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Windows.Forms.Control, int> _baseTop = new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, int>();
        /// <summary>
        /// The selected navigation page, read by SetNavItemState and the hover handlers so the
        /// selected item keeps its highlight.
        /// </summary>
        private NavPage _currentPage = NavPage.Generate;
        private const int NavExpandedWidth = 220;
        private const int NavCollapsedWidth = 56;
        private bool _navCollapsed = false;
        /// <summary>
        /// Original text of each nav label, kept so collapsing the bar to one letter can be undone
        /// exactly.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Windows.Forms.Label, string> _navFullText = new System.Collections.Generic.Dictionary<System.Windows.Forms.Label, string>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblAppTitle;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel pnlNav;
        private System.Windows.Forms.Panel pnlNavHeader;
        private System.Windows.Forms.Label lblNavTitle;
        private System.Windows.Forms.Panel pnlNavToggle;
        private System.Windows.Forms.Label lblNavToggle;
        private System.Windows.Forms.Panel pnlNavGenerate;
        private System.Windows.Forms.Label lblNavGenerate;
        private System.Windows.Forms.Panel pnlNavBatch;
        private System.Windows.Forms.Label lblNavBatch;
        private System.Windows.Forms.Panel pnlNavPreview;
        private System.Windows.Forms.Label lblNavPreview;
        private System.Windows.Forms.Panel pnlNavActivity;
        private System.Windows.Forms.Label lblNavActivity;
        private System.Windows.Forms.Panel pnlNavExit;
        private System.Windows.Forms.Label lblNavExit;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlInputs;
        private System.Windows.Forms.Panel pnlSingleCard;
        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.Label lblItemDetailsSection;
        private System.Windows.Forms.Panel pnlItemDetailsDivider;
        private System.Windows.Forms.Label lblCodeSettingsSection;
        private System.Windows.Forms.Panel pnlCodeSettingsDivider;
        private System.Windows.Forms.Label lblOutputSection;
        private System.Windows.Forms.Panel pnlOutputDivider;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.Label lblUom;
        private System.Windows.Forms.TextBox txtUom;
        private System.Windows.Forms.Label lblBatchNo;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label lblNdcCas;
        private System.Windows.Forms.TextBox txtNdcCas;
        private System.Windows.Forms.Label lblMfgDate;
        private System.Windows.Forms.TextBox txtMfgDate;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.TextBox txtExpDate;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.TextBox txtManufacturer;
        private System.Windows.Forms.Label lblColorCode;
        private System.Windows.Forms.TextBox txtColorCode;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.TextBox txtColor;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label lblMRP;
        private System.Windows.Forms.TextBox txtMRP;
        private System.Windows.Forms.Label lblOurPrice;
        private System.Windows.Forms.TextBox txtOurPrice;
        private System.Windows.Forms.Label lblDomain;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbDomain;
        private System.Windows.Forms.Label lblBarcodeType;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbBarcodeType;
        private System.Windows.Forms.Label lblSymbology;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbSymbology;
        private System.Windows.Forms.Label lblImageFormat;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbImageFormat;
        private System.Windows.Forms.Label lblQRCodeMode;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbQRCodeMode;
        private System.Windows.Forms.Label lblSummaryFields;
        private System.Windows.Forms.CheckedListBox clbSummaryFields;
        private System.Windows.Forms.CheckBox chkIncludeLabel;
        private System.Windows.Forms.Label lblLabelSize;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbLabelSize;
        private System.Windows.Forms.Label lblPrintOffsetX;
        private System.Windows.Forms.NumericUpDown numPrintOffsetX;
        private System.Windows.Forms.Label lblPrintOffsetY;
        private System.Windows.Forms.NumericUpDown numPrintOffsetY;
        private System.Windows.Forms.Label lblOutputDirSingle;
        private System.Windows.Forms.TextBox txtOutputDirSingle;
        private Syncfusion.Windows.Forms.ButtonAdv btnBrowseOutputSingle;
        private Syncfusion.Windows.Forms.ButtonAdv btnGenerate;
        private Syncfusion.Windows.Forms.ButtonAdv btnPrint;
        private System.Windows.Forms.Label lblPrintCopies;
        private System.Windows.Forms.NumericUpDown numPrintCopies;
        private System.Windows.Forms.Label lblPrintStrategy;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbPrintStrategy;
        private System.Windows.Forms.Label lblStatusSingle;
        private System.Windows.Forms.TableLayoutPanel tblPreview;
        private System.Windows.Forms.Label lblBarcodePreview;
        private System.Windows.Forms.PictureBox picBarcode;
        private System.Windows.Forms.Label lblQRPreview;
        private System.Windows.Forms.PictureBox picQRCode;
        private System.Windows.Forms.Panel pnlPageBatch;
        private System.Windows.Forms.Panel pnlBatchControls;
        private System.Windows.Forms.Label lblDataImportSection;
        private System.Windows.Forms.Panel pnlDataImportDivider;
        private System.Windows.Forms.Label lblExcelFile;
        private System.Windows.Forms.TextBox txtExcelFile;
        private Syncfusion.Windows.Forms.ButtonAdv btnBrowseExcel;
        private System.Windows.Forms.Label lblCodeSettingsSectionBatch;
        private System.Windows.Forms.Panel pnlCodeSettingsDividerBatch;
        private System.Windows.Forms.Label lblBarcodeTypeBatch;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbBarcodeTypeBatch;
        private System.Windows.Forms.Label lblSymbologyBatch;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbSymbologyBatch;
        private System.Windows.Forms.Label lblImageFormatBatch;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbImageFormatBatch;
        private System.Windows.Forms.Label lblQRCodeModeBatch;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbQRCodeModeBatch;
        private System.Windows.Forms.CheckBox chkIncludeLabelBatch;
        private System.Windows.Forms.Label lblLabelSizeBatch;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbLabelSizeBatch;
        private System.Windows.Forms.Label lblSummaryFieldsBatch;
        private System.Windows.Forms.CheckedListBox clbSummaryFieldsBatch;
        private System.Windows.Forms.Label lblOutputSectionBatch;
        private System.Windows.Forms.Panel pnlOutputDividerBatch;
        private System.Windows.Forms.Label lblOutputDirBatch;
        private System.Windows.Forms.TextBox txtOutputDirBatch;
        private Syncfusion.Windows.Forms.ButtonAdv btnBrowseOutputBatch;
        private Syncfusion.Windows.Forms.ButtonAdv btnGenerateBatch;
        private Syncfusion.Windows.Forms.ButtonAdv btnPrintBatch;
        private System.Windows.Forms.Label lblPrintStrategyBatch;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbPrintStrategyBatch;
        private System.Windows.Forms.Label lblCopiesColumnBatch;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbCopiesColumnBatch;
        private Syncfusion.WinForms.DataGrid.SfDataGrid gridInventory;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblBatchStatus;
        private System.Windows.Forms.Panel pnlPageActivity;
        private System.Windows.Forms.Panel pnlActivityControls;
        private System.Windows.Forms.Label lblActivityFrom;
        private System.Windows.Forms.DateTimePicker dtpActivityFrom;
        private System.Windows.Forms.Label lblActivityTo;
        private System.Windows.Forms.DateTimePicker dtpActivityTo;
        private Syncfusion.Windows.Forms.ButtonAdv btnActivitySearch;
        private Syncfusion.Windows.Forms.Tools.ComboBoxAdv cmbActivityQuickRange;
        private System.Windows.Forms.Label lblActivityStatus;
        private System.Windows.Forms.Label lblActivityDeleteSection;
        private Syncfusion.Windows.Forms.ButtonAdv btnActivityDeleteOlder1Month;
        private Syncfusion.Windows.Forms.ButtonAdv btnActivityDeleteOlder3Months;
        private Syncfusion.WinForms.DataGrid.SfDataGrid gridActivity;

        /// <summary>
        /// Runs setup in a fixed order: CaptureBaseLayout must come before PopulateDropdowns,
        /// because PopulateDropdowns calls ApplyDomainFieldVisibility, which looks up every
        /// reflowed control in _baseTop and would throw on a missing key. The nav label texts are
        /// recorded last, after ShowPage, while the bar is still expanded and the labels hold their
        /// full text.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            lblVersion.Text = "Version: 1.0.0.5";
            CaptureBaseLayout();
            PopulateDropdowns();
            ConfigureInventoryGrid();
            ConfigureActivityGrid();
            PopulateActivityQuickRangeOptions();
            ApplyActivityQuickRange();
            ShowPage(NavPage.Generate);

            _navFullText[lblNavGenerate] = lblNavGenerate.Text;
            _navFullText[lblNavBatch] = lblNavBatch.Text;
            _navFullText[lblNavPreview] = lblNavPreview.Text;
            _navFullText[lblNavActivity] = lblNavActivity.Text;
            _navFullText[lblNavExit] = lblNavExit.Text;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so every control and dropdown already
        /// exists when the saved code settings are applied to them and the activity log is loaded.
        /// </summary>
        public MainForm(
            BusinessEntity.Interfaces.UI.IBarcodeGeneratorService barcodeService,
            BusinessEntity.Interfaces.UI.IExcelImportService excelService,
            BusinessEntity.Interfaces.UI.IFileOutputService fileService,
            LocalBusinessLayer.Interfaces.ICodeSettingsBl codeSettingsBl,
            LocalBusinessLayer.Interfaces.IActivityLogBl activityLogBl) : this()
        {
            _barcodeService = barcodeService;
            _excelService = excelService;
            _fileService = fileService;
            _codeSettingsBl = codeSettingsBl;
            _activityLogBl = activityLogBl;
            _logger = Serilog.Log.ForContext<MainForm>();
            ApplySavedCodeSettings();
            LoadActivityLog();
        }

        /// <summary>
        /// Makes exactly one of the four content panels visible and restyles the four page nav
        /// items. The exit item has no page, so it is never marked selected.
        /// </summary>
        private void ShowPage(NavPage page)
        {
            _currentPage = page;
            pnlInputs.Visible = page == NavPage.Generate;
            pnlPageBatch.Visible = page == NavPage.Batch;
            pnlPreview.Visible = page == NavPage.Preview;
            pnlPageActivity.Visible = page == NavPage.Activity;

            SetNavItemState(pnlNavGenerate, lblNavGenerate, NavPage.Generate);
            SetNavItemState(pnlNavBatch, lblNavBatch, NavPage.Batch);
            SetNavItemState(pnlNavPreview, lblNavPreview, NavPage.Preview);
            SetNavItemState(pnlNavActivity, lblNavActivity, NavPage.Activity);
        }

        /// <summary>
        /// Paints an item with the selected colour, white bold text, or with the normal colour and
        /// regular text. A new Font is built from the label's current font, so only the style
        /// changes and family and size are kept.
        /// </summary>
        private void SetNavItemState(Panel panel, Label label, NavPage page)
        {
            bool selected = page == _currentPage;
            System.Drawing.Color back = selected ? NavSelectedColor : NavBackColor;
            panel.BackColor = back;
            label.BackColor = back;
            label.ForeColor = selected
                ? System.Drawing.Color.White
                : NavTextColor;
            label.Font = new System.Drawing.Font(
                label.Font,
                selected ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
        }

        private void NavItem_Click(object sender, System.EventArgs e)
        {
            // A click can arrive from the item panel or from the label inside it; for a label, its
            // parent panel is used.
            Panel panel = (sender as Panel) ?? (sender as Label)?.Parent as Panel;
            // Only panels whose Tag holds a NavPage switch pages; a click on any other panel does
            // nothing.
            if (panel?.Tag is NavPage page)
                ShowPage(page);
        }

        /// <summary>
        /// Hover highlight for nav items, applied to the panel and to its first child control, the
        /// label. The selected item is skipped so it keeps its selected colour.
        /// </summary>
        private void NavItem_MouseEnter(object sender, System.EventArgs e)
        {
            Panel panel = (sender as Panel) ?? ((Control)sender).Parent as Panel;
            if (panel == null)
                return;
            if (panel.Tag is NavPage page && page == _currentPage)
                return;
            panel.BackColor = NavHoverColor;
            if (panel.Controls.Count > 0)
                panel.Controls[0].BackColor = NavHoverColor;
        }

        /// <summary>
        /// Reverses the hover colour, again leaving the selected item's colours untouched.
        /// </summary>
        private void NavItem_MouseLeave(object sender, System.EventArgs e)
        {
            Panel panel = (sender as Panel) ?? ((Control)sender).Parent as Panel;
            if (panel == null)
                return;
            if (panel.Tag is NavPage page && page == _currentPage)
                return;
            panel.BackColor = NavBackColor;
            if (panel.Controls.Count > 0)
                panel.Controls[0].BackColor = NavBackColor;
        }

        /// <summary>
        /// Asks for confirmation before ending the whole application; answering No leaves the form
        /// open.
        /// </summary>
        private void NavExit_Click(object sender, System.EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                "Are you sure you want to exit BarcodeAssist?",
                "Exit",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
                Application.Exit();
        }

        /// <summary>
        /// Flips between the 56-pixel collapsed bar and the 220-pixel expanded bar.
        /// </summary>
        private void NavToggle_Click(object sender, System.EventArgs e)
        {
            ApplyNavCollapsedState(!_navCollapsed);
        }

        /// <summary>
        /// Sets the width of the bar, its header and the four page items to the same value, and
        /// hides the title when collapsed. Every label recorded in _navFullText is rewritten from
        /// its stored text, so expanding restores the exact original text; for example, a label
        /// reading "Batch" shows "B" when collapsed.
        /// </summary>
        private void ApplyNavCollapsedState(bool collapsed)
        {
            _navCollapsed = collapsed;
            int width = collapsed ? NavCollapsedWidth : NavExpandedWidth;

            pnlNav.Width = width;
            pnlNavHeader.Width = width;
            pnlNavGenerate.Width = width;
            pnlNavBatch.Width = width;
            pnlNavPreview.Width = width;
            pnlNavActivity.Width = width;

            lblNavTitle.Visible = !collapsed;

            // Collapsed: show only the first letter, centered; expanded: full text, left-aligned with padding.
            foreach (var (label, fullText) in _navFullText)
            {
                label.Text = collapsed ? fullText.Substring(0, 1) : fullText;
                label.TextAlign = collapsed
                    ? System.Drawing.ContentAlignment.MiddleCenter
                    : System.Drawing.ContentAlignment.MiddleLeft;
                label.Padding = collapsed
                    ? new Padding(0)
                    : new Padding(20, 0, 0, 0);
            }
        }

        /// <summary>
        /// Fills the two reflow lists and records each listed control's current Top. It must run
        /// while the controls still sit at their designer positions, before any domain layout is
        /// applied.
        /// </summary>
        private void CaptureBaseLayout()
        {
            _reflowOnDomainChange.AddRange(new System.Windows.Forms.Control[]
            {
                lblCodeSettingsSection, pnlCodeSettingsDivider,
                lblBarcodeType, cmbBarcodeType,
                lblSymbology, cmbSymbology,
                lblImageFormat, cmbImageFormat,
                lblQRCodeMode, cmbQRCodeMode,
                chkIncludeLabel, lblLabelSize, cmbLabelSize,
                lblPrintOffsetX, numPrintOffsetX, lblPrintOffsetY, numPrintOffsetY,
                lblSize, txtSize,
                lblOutputSection, pnlOutputDivider,
                lblOutputDirSingle, txtOutputDirSingle, btnBrowseOutputSingle,
                btnGenerate, btnPrint, lblPrintCopies, numPrintCopies,
                lblPrintStrategy, cmbPrintStrategy,
                lblStatusSingle
            });

            _descriptionRowControls.AddRange(new System.Windows.Forms.Control[]
            {
                lblDescription, txtDescription,
                lblManufacturer, txtManufacturer
            });

            // Both lists are captured together, so _baseTop holds a key for every control that
            // ApplyDomainFieldVisibility will move.
            foreach (var control in _reflowOnDomainChange.Concat(_descriptionRowControls))
                _baseTop[control] = control.Top;
        }

        /// <summary>
        /// Shows the batch/NDC-CAS/date fields for Pharma and FMCG, and the colour/size/price
        /// fields for Textiles. Other domains show neither group. The controls below are then
        /// shifted to close or open the gap those rows leave.
        /// </summary>
        private void ApplyDomainFieldVisibility(BusinessEntity.Enums.IndustryDomain domain)
        {
            bool showPharmaFields = domain == BusinessEntity.Enums.IndustryDomain.Pharma
                || domain == BusinessEntity.Enums.IndustryDomain.FMCG;
            bool showTextileFields = domain == BusinessEntity.Enums.IndustryDomain.Textiles;

            SetFieldGroupVisibility(showPharmaFields,
                lblBatchNo, txtBatchNo, lblNdcCas, txtNdcCas, lblMfgDate, txtMfgDate, lblExpDate, txtExpDate);
            SetFieldGroupVisibility(showTextileFields,
                lblColorCode, txtColorCode, lblColor, txtColor, lblSize, txtSize, lblMRP, txtMRP, lblOurPrice, txtOurPrice);

            // Pharma and FMCG share the same field group, and only this caption differs: Pharma
            // reads "NDC Number", while FMCG and every other domain read "CAS Number".
            lblNdcCas.Text = domain == BusinessEntity.Enums.IndustryDomain.Pharma ? "NDC Number" : "CAS Number";

            // The offset is subtracted from the base Top, so a negative value moves controls down.
            // Textiles gives -35, moving the block down 35 pixels for its extra row; Pharma or
            // FMCG gives 0, which is the designer layout; any other domain gives 70, pulling the
            // block up two rows into the space of the hidden fields.
            int delta = showTextileFields ? -DomainRowHeight
                : showPharmaFields ? 0
                : 2 * DomainRowHeight;
            foreach (var control in _reflowOnDomainChange)
                control.Top = _baseTop[control] - delta;

            // The description row only has to rise, by 70 pixels, when both domain groups are
            // hidden; with either group shown it stays at its base position.
            int descriptionDelta = showPharmaFields || showTextileFields ? 0 : 2 * DomainRowHeight;
            foreach (var control in _descriptionRowControls)
                control.Top = _baseTop[control] - descriptionDelta;
        }

        /// <summary>
        /// Sets visibility for a group of controls and empties any text box it hides, so a value
        /// typed under one domain does not stay in a hidden field after a domain switch.
        /// </summary>
        private static void SetFieldGroupVisibility(bool visible, params System.Windows.Forms.Control[] controls)
        {
            foreach (var control in controls)
            {
                control.Visible = visible;
                if (!visible && control is System.Windows.Forms.TextBox textBox)
                    textBox.Clear();
            }
        }

        /// <summary>
        /// Fills every code-setting dropdown on both the single-item and batch panels from enum
        /// names or label presets, and picks defaults. The domain list is sorted
        /// case-insensitively, so the order does not follow the enum's declaration order.
        /// </summary>
        private void PopulateDropdowns()
        {
            cmbDomain.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.IndustryDomain))
                .OrderBy(n => n, System.StringComparer.OrdinalIgnoreCase).ToArray());
            // The default domain is selected before the change handler is attached, so this
            // assignment does not fire it; the layout and checklist for Pharma are applied
            // explicitly just below.
            cmbDomain.SelectedItem = "Pharma";
            cmbDomain.SelectedIndexChanged += (_, _) =>
            {
                // If the selection is null, the parse falls back to "Pharma", so the handler
                // always receives a valid domain.
                var domain = System.Enum.Parse<BusinessEntity.Enums.IndustryDomain>(
                    cmbDomain.SelectedItem?.ToString() ?? "Pharma");
                ApplyDomainFieldVisibility(domain);
                // The summary checklist is rebuilt on every domain change, so its fields follow
                // the selected domain.
                PopulateSummaryFieldChecklist(clbSummaryFields, domain, false);
            };
            ApplyDomainFieldVisibility(BusinessEntity.Enums.IndustryDomain.Pharma);
            PopulateSummaryFieldChecklist(clbSummaryFields, BusinessEntity.Enums.IndustryDomain.Pharma, false);

            cmbBarcodeType.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.BarcodeType)));
            cmbBarcodeType.SelectedItem = BusinessEntity.Enums.BarcodeType.QRCode.ToString();

            cmbSymbology.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.BarcodeSymbology)));
            cmbSymbology.SelectedItem = BusinessEntity.Enums.BarcodeSymbology.Code128.ToString();

            cmbImageFormat.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.OutputImageFormat)));
            // Index 0 selects the first OutputImageFormat name in enum declaration order.
            cmbImageFormat.SelectedIndex = 0;

            cmbQRCodeMode.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.QRCodeMode)));
            cmbQRCodeMode.SelectedItem = BusinessEntity.Enums.QRCodeMode.MultiValue.ToString();

            cmbLabelSize.Items.AddRange(Utility.Constants.LabelSizePresets.All.Select(p => p.Name).ToArray());
            // Index 3 picks the fourth label size preset, so the preset list must hold at least
            // four entries or this assignment throws.
            cmbLabelSize.SelectedIndex = 3;

            cmbLabelSizeBatch.Items.AddRange(Utility.Constants.LabelSizePresets.All.Select(p => p.Name).ToArray());
            cmbLabelSizeBatch.SelectedIndex = 3;

            cmbPrintStrategy.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.PrintStrategyType)));
            cmbPrintStrategy.SelectedItem = BusinessEntity.Enums.PrintStrategyType.PrintDocument.ToString();

            cmbPrintStrategyBatch.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.PrintStrategyType)));
            cmbPrintStrategyBatch.SelectedItem = BusinessEntity.Enums.PrintStrategyType.PrintDocument.ToString();

            cmbBarcodeTypeBatch.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.BarcodeType)));
            cmbBarcodeTypeBatch.SelectedItem = BusinessEntity.Enums.BarcodeType.QRCode.ToString();

            cmbSymbologyBatch.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.BarcodeSymbology)));
            cmbSymbologyBatch.SelectedItem = BusinessEntity.Enums.BarcodeSymbology.Code128.ToString();

            cmbQRCodeModeBatch.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.QRCodeMode)));
            cmbQRCodeModeBatch.SelectedItem = BusinessEntity.Enums.QRCodeMode.MultiValue.ToString();

            cmbImageFormatBatch.Items.AddRange(System.Enum.GetNames(typeof(BusinessEntity.Enums.OutputImageFormat)));
            cmbImageFormatBatch.SelectedIndex = 0;

            // Copies-column mapping runs only when the selected item is a SummaryFieldItem; any
            // other selection, including none, is ignored. This handler is attached here, but the
            // list's items are filled elsewhere.
            cmbCopiesColumnBatch.SelectedIndexChanged += (_, _) =>
            {
                if (cmbCopiesColumnBatch.SelectedItem is SummaryFieldItem item)
                    ApplyCopiesColumnMapping(item.Key);
            };
        }
    }
}
