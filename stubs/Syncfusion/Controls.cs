/*
 * Stand-in for the Syncfusion Windows Forms controls the program uses (the real packages are paid
 * and not served here). Each class is the plain Windows Forms control with only the members the
 * program calls; the Windows Forms control does the work.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class ButtonAdv : Button
    {
        /// <summary>Touch-mode size in the original; kept only so the designer's value has a home.</summary>
        public Size BeforeTouchSize { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public class ComboBoxAdv : ComboBox, ISupportInitialize
    {
        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();
    }
}

namespace Syncfusion.WinForms.Controls
{
    /// <summary>
    /// A Button whose Style colours apply to the button as the original does: the normal colours
    /// at once, the hover and pressed shades through the flat appearance.
    /// </summary>
    public class SfButton : Button
    {
        public SfButton()
        {
            FlatStyle = FlatStyle.Flat;
            Style = new ButtonStyle(this);
        }

        public ButtonStyle Style { get; }

        public class ButtonStyle
        {
            private readonly SfButton _owner;
            internal ButtonStyle(SfButton owner) => _owner = owner;

            public Color BackColor { get => _owner.BackColor; set => _owner.BackColor = value; }
            public Color ForeColor { get => _owner.ForeColor; set => _owner.ForeColor = value; }
            public Color HoverBackColor { get => _owner.FlatAppearance.MouseOverBackColor; set => _owner.FlatAppearance.MouseOverBackColor = value; }
            public Color PressedBackColor { get => _owner.FlatAppearance.MouseDownBackColor; set => _owner.FlatAppearance.MouseDownBackColor = value; }
            public Color FocusedBackColor { get; set; }
            public Color DisabledForeColor { get; set; }
        }
    }
}

namespace Syncfusion.WinForms.DataGrid
{
    /// <summary>
    /// A read-only-capable grid over DataGridView; columns come from the bound list's properties.
    /// </summary>
    public class SfDataGrid : DataGridView, ISupportInitialize
    {
        public SfDataGrid()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public bool AllowEditing { get => !ReadOnly; set => ReadOnly = !value; }
        public bool AllowResizingColumns { get => AllowUserToResizeColumns; set => AllowUserToResizeColumns = value; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
