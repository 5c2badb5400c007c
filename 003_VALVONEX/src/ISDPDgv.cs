/*
 * Builds pre-configured DataGridView columns and highlights flagged cells. The four column
 * factories apply the same settings: bound property name, read-only flag, width, cell alignment,
 * header text and tooltip, with sorting turned off. Each factory returns a new column not yet
 * attached to any grid, so the caller adds it to a grid's Columns collection.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VALVONEX
{
    public static class ISDPDgv
    {
        public static DataGridViewTextBoxColumn makeTextColumn(string PropertyName, bool IsReadOnly, int Width, DataGridViewContentAlignment ContentAlignment, string HeaderName, string ToolTip)
        {
            DataGridViewTextBoxColumn Dgv = new DataGridViewTextBoxColumn();
            Dgv.DataPropertyName = PropertyName;
            Dgv.ReadOnly = IsReadOnly;
            Dgv.SortMode = DataGridViewColumnSortMode.NotSortable;
            Dgv.Width = Width;
            Dgv.DefaultCellStyle.Alignment = ContentAlignment;
            Dgv.HeaderText = HeaderName;
            Dgv.ToolTipText = ToolTip;
            return Dgv;
        }

        /// <summary>
        /// The header name is used twice here: once as the header caption and once as the column's
        /// button Text.
        /// </summary>
        public static DataGridViewButtonColumn makeButtunColumn(string PropertyName, bool IsReadOnly, int Width, DataGridViewContentAlignment ContentAlignment, string HeaderName, string ToolTip)
        {
            DataGridViewButtonColumn Dgv = new DataGridViewButtonColumn();
            Dgv.DataPropertyName = PropertyName;
            Dgv.ReadOnly = IsReadOnly;
            Dgv.SortMode = DataGridViewColumnSortMode.NotSortable;
            Dgv.Width = Width;
            Dgv.DefaultCellStyle.Alignment = ContentAlignment;
            Dgv.HeaderText = HeaderName;
            Dgv.Text = HeaderName;
            Dgv.ToolTipText = ToolTip;
            return Dgv;
        }

        /// <summary>
        /// Items is turned into an array with ToArray before AddRange, so a lazy sequence is
        /// evaluated exactly once here. A null Items makes ToArray throw ArgumentNullException
        /// before the column is returned.
        /// </summary>
        public static DataGridViewComboBoxColumn makeComboBoxColumn(string PropertyName, bool IsReadOnly, int Width, DataGridViewContentAlignment ContentAlignment, string HeaderName, string ToolTip, IEnumerable<string> Items)
        {
            DataGridViewComboBoxColumn Dgv = new DataGridViewComboBoxColumn();
            Dgv.DataPropertyName = PropertyName;
            Dgv.ReadOnly = IsReadOnly;
            Dgv.SortMode = DataGridViewColumnSortMode.NotSortable;
            Dgv.Width = Width;
            Dgv.DefaultCellStyle.Alignment = ContentAlignment;
            Dgv.HeaderText = HeaderName;
            Dgv.ToolTipText = ToolTip;
            Dgv.Items.AddRange(Items.ToArray());     //コレクションの要素（配列）を追加
            return Dgv;
        }

        public static DataGridViewCheckBoxColumn makeCheckBoxColumn(string PropertyName, bool IsReadOnly, int Width, DataGridViewContentAlignment ContentAlignment, string HeaderName, string ToolTip)
        {
            DataGridViewCheckBoxColumn Dgv = new DataGridViewCheckBoxColumn();
            Dgv.DataPropertyName = PropertyName;
            Dgv.ReadOnly = IsReadOnly;
            Dgv.SortMode = DataGridViewColumnSortMode.NotSortable;
            Dgv.Width = Width;
            Dgv.DefaultCellStyle.Alignment = ContentAlignment;
            Dgv.HeaderText = HeaderName;
            Dgv.ToolTipText = ToolTip;
            return Dgv;
        }

        /// <summary>
        /// Turns the text red in each cell whose value, as a string, is exactly "NG" or "ヒンジ". The
        /// string comparison is ordinal and case-sensitive, so "ng" or "NG " (with a trailing
        /// space) is left unchanged. Nothing is reset, so a cell that was red before keeps its red
        /// even if its value no longer matches. Returns -1 for a null grid and 0 otherwise.
        /// </summary>
        public static int setForeColor(DataGridView Dgv)
        {
            if (Dgv == null)
                return -1;
            foreach (DataGridViewRow row in Dgv.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // The null check comes first, so an empty cell is skipped instead of throwing
                    // on ToString.
                    if (cell.Value != null &&
                        (cell.Value.ToString() == "NG" ||
                         cell.Value.ToString() == "ヒンジ"))
                        cell.Style.ForeColor = Color.Red;
                }
            }
            return 0;
        }
    }
}
