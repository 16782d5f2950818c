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

        /// <summary>
        /// Paints itself like the original: its back colour, a one-line centred text (the plain
        /// button under Mono drops a text that must wrap) and a thin border.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            bool hover = Enabled && ClientRectangle.Contains(PointToClient(MousePosition));
            using (var back = new SolidBrush(hover ? Style.HoverBackColor : BackColor))
                e.Graphics.FillRectangle(back, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : Style.DisabledForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(200, 205, 215), ButtonBorderStyle.Solid);
        }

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
