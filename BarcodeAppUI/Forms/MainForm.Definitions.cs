/*
 * Shared definitions for the main form: navigation colors, time-range labels, a key/display pair
 * type and a page enumeration. The colors and labels are static readonly, so every instance shares
 * one copy built once per type. The colors and nested types are private, so only code inside
 * MainForm can use them.
 */
using BarcodeAppUI.Printing;
using BusinessEntity.Models.UI;
using LocalBusinessLayer.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using System.Diagnostics;
using System.Drawing;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.DataGrid;
using System.Windows.Forms;
using BarcodeAppUI.Shared.Configuration;

namespace BarcodeAppUI.Forms
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Colors are built from RGB components; the header is darker than the nav background and
        /// the hover color slightly lighter.
        /// </summary>
        private static readonly Color NavBackColor = Color.FromArgb(26, 41, 59);
        private static readonly Color NavHeaderBackColor = Color.FromArgb(19, 31, 46);
        private static readonly Color NavSelectedColor = Color.FromArgb(30, 80, 162);
        private static readonly Color NavHoverColor = Color.FromArgb(40, 55, 78);
        private static readonly Color NavTextColor = Color.FromArgb(198, 208, 224);
        /// <summary>
        /// Labels run from the shortest span to the longest.
        /// </summary>
        private static readonly string[] ActivityQuickRanges = ["Last 1 Day", "Last 7 Days", "Last 1 Month", "Last 3 Months"];

            /// <summary>
            /// Pairs a fixed Key with separate display text.
            /// </summary>
            private sealed class SummaryFieldItem
            {
                public string Key { get; }

                public SummaryFieldItem(string key, string display)
                {
                    Key = key;
                    _display = display;
                }

                /// <summary>
                /// Controls that show items through ToString display this text, while code reads
                /// Key.
                /// </summary>
                public override string ToString() => _display;

                private readonly string _display;
            }

        /// <summary>
        /// Member order sets the underlying values, Generate = 0 through Activity = 3.
        /// </summary>
        private enum NavPage
        {
            Generate,
            Batch,
            Preview,
            Activity,
        }
    }
}
