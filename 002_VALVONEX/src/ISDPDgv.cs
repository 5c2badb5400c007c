/*
 * Builds the WinForms DataGridView columns for a grid (text, button, combo box and check box) and
 * recolors cells once data is shown. Every column binds to a data property, gets its width,
 * alignment, header and tooltip from the caller, and can never be sorted. The column methods only
 * configure a new column and return it, so adding it to a grid is up to the caller. setForeColor
 * walks every cell of a grid that already holds data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VALVONEX
{
    /// <summary>
    /// All members are static and keep no state, so the column methods can be called in any order
    /// and any number of times.
    /// </summary>
    public static class ISDPDgv
    {
        #region 列自動追加でセル作成
        // テキストボックス列
        public static DataGridViewTextBoxColumn makeTextColumn(string PropertyName, bool IsReadOnly, int Width,
                    DataGridViewContentAlignment ContentAlignment, string HeaderName, string ToolTip)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();

            col.DataPropertyName = PropertyName;
            col.ReadOnly = IsReadOnly;
            // NotSortable means clicking the header never reorders rows; a caller that wants
            // sorting must change SortMode after this returns.
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = Width;
            col.DefaultCellStyle.Alignment = ContentAlignment;
            col.HeaderText = HeaderName;
            col.ToolTipText = ToolTip;
            return col;
        }

        // ボタン　列
        public static DataGridViewButtonColumn makeButtunColumn(string PropertyName, bool IsReadOnly, int Width,
                    DataGridViewContentAlignment ContentAlignment, string HeaderName, string ToolTip)
        {
            DataGridViewButtonColumn col = new DataGridViewButtonColumn();

            col.DataPropertyName = PropertyName;
            col.ReadOnly = IsReadOnly;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = Width;
            col.DefaultCellStyle.Alignment = ContentAlignment;
            col.HeaderText = HeaderName;
            // Text repeats the header string; WinForms shows it as the button label only when
            // UseColumnTextForButtonValue is true, otherwise each cell shows its bound value.
            col.Text = HeaderName;
            col.ToolTipText = ToolTip;
            return col;
        }


        // コンボボックス列
        public static DataGridViewComboBoxColumn makeComboBoxColumn(string PropertyName, bool IsReadOnly, int Width,
                    DataGridViewContentAlignment ContentAlignment, string HeaderName, string ToolTip ,IEnumerable<string> Items)
        {
            DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();

            col.DataPropertyName = PropertyName;
            col.ReadOnly = IsReadOnly;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = Width;
            col.DefaultCellStyle.Alignment = ContentAlignment;
            col.HeaderText = HeaderName;

            col.ToolTipText = ToolTip;

            // Items is turned into an array and appended after any existing entries, duplicates
            // included; a null Items throws ArgumentNullException from LINQ, and a bound value not
            // among the items raises the grid's DataError event.
            col.Items.AddRange(Items.ToArray());

            return col;
        }

        // チェックボックス列
        public static DataGridViewCheckBoxColumn makeCheckBoxColumn(string PropertyName, bool IsReadOnly, int Width,
                    DataGridViewContentAlignment ContentAlignment, string HeaderName, string ToolTip)
        {
            DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();

            col.DataPropertyName = PropertyName;
            col.ReadOnly = IsReadOnly;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            col.Width = Width;
            col.DefaultCellStyle.Alignment = ContentAlignment;
            col.HeaderText = HeaderName;
            col.ToolTipText = ToolTip;

            return col;
        }
        #endregion

        #region セルイベント
        // NG・ヒンジのセルを赤字にする
        public static int setForeColor(DataGridView Dgv)
        {
            
            // Returns -1 for a null grid and 0 after the walk; no other result is produced.
            if (Dgv == null) { return -1; }

            foreach (DataGridViewRow row in Dgv.Rows)
            {
                foreach (var col in row.Cells)
                {
                    DataGridViewCell item = col as DataGridViewCell;
                    // Matching is exact and case-sensitive on the ToString text, so "ng" or " NG"
                    // is left alone; null values are skipped before ToString is called.
                    if (item.Value != null && (item.Value.ToString() == "NG" || item.Value.ToString() == "ヒンジ"))
                    {
                        // Only matching cells are set red and others are never reset, so a cell
                        // whose value later stops being NG keeps red text unless restyled
                        // elsewhere.
                        item.Style.ForeColor = System.Drawing.Color.Red  ;
                    }
                }
            }
            return 0;

        }
        #endregion
    }
}
