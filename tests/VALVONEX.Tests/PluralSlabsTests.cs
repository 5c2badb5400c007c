/*
 * Opens a three-column project with slabs enabled on every column and drives the plural-slabs
 * dialog. The dialog is modal, so its actions are queued with Ui.OnShown before the menu item is
 * clicked. The column list read from the form is the same object the dialog updates, so values and
 * recalculated stresses are checked on it afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
    public class PluralSlabsTests
    {
        /// <summary>
        /// 3柱の物件を全柱スラブ考慮（両方向）にして開く
        /// </summary>
        static ISDPForm OpenProject()
        {
            string xml = Path.Combine(Path.GetTempPath(), "pluralslabs.xml");
            // String.Replace changes every occurrence, so all columns get slabs in all four
            // directions. The edited copy goes to the temp folder and the source data stays
            // untouched.
            File.WriteAllText(xml, File.ReadAllText(Path.Combine(Ui.Dir, "data", "project.xml")).Replace("slabXY=\"None\"", "slabXY=\"PlusX, MinusX, PlusY, MinusY\""));
            ISDPForm f = Ui.Main();
            using (Ui.AnswerMessages())
            {
                Ui.Call(f, "ReadXml", xml);
            }
            return f;
        }

        /// <summary>
        /// 選択した2柱にhs・Fc・モルタル（範囲外は50に戻す）が入り、表示中の柱と移動先の柱が新しい値で再計算される。3本目は変わらない
        /// </summary>
        [Fact]
        public void CheckedColumnsGetSlabsAndRecalculate()
        {
            ISDPForm f = OpenProject();
            List<ISData> list = Ui.Get<List<ISData>>(f, "IsDataList");
            // The baseline is the per-column sum of Qslab before the dialog changes anything.
            double[] qslab = list.Select(d => d.UStress.Sum(u => u.Qslab)).ToArray();

            Ui.OnShown<PluralSlabs>(d => {
                DataGridView g = Ui.Get<DataGridView>(d, "dataGridView_Slabs");
                // Column 0 of the grid is the check cell, and rows 0 and 1 are the first two
                // columns.
                g[0, 0].Value = true;
                g[0, 1].Value = true;
                Ui.Get<TextBox>(d, "textBox_hs").Text = "250";
                Ui.Get<TextBox>(d, "textBox_Fc").Text = "36";
                // A mortar value of 60 is out of range, so a message appears and the value falls
                // back to 50.
                Ui.Get<TextBox>(d, "textBox_hm").Text = "60";
                Ui.Get<Button>(d, "button_SlabsOK").PerformClick();
            });
            // The out-of-range message is recorded and dismissed while the dialog is open.
            using (Ui.AnswerMessages())
            {
                Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_PluralSlabs").PerformClick();
            }
            TreeView tv = Ui.Get<TreeView>(f, "treeView1");
            // Moving the selection to the second column recalculates that column as well.
            tv.SelectedNode = tv.Nodes[0].Nodes[1];

            Assert.Contains(showMessage.ToStringExt(appText.MortarRange), Ui.Messages);
            // The values are flattened as (hs, Fc, mortar) per column. The first two become 250,
            // 36, 50, and the third keeps 150, 21, 30.
            Assert.Equal(new[] { 250d, 36, 50, 250, 36, 50, 150, 21, 30 }, list.SelectMany(d => new[] { d.Clm.SlabHs, d.Clm.SlabFc, d.Clm.Mortar }));
            Assert.True(list[0].UStress.Sum(u => u.Qslab) > qslab[0]);
            Assert.True(list[1].UStress.Sum(u => u.Qslab) > qslab[1]);
            f.Close();
        }

        /// <summary>
        /// 削除した柱は一覧に出ない
        /// </summary>
        [Fact]
        public void DeletedColumnIsNotListed()
        {
            ISDPForm f = OpenProject();
            Ui.Get<Button>(f, "button_ColumnDelete").PerformClick();
            // A value of -1 shows that the dialog never opened, which is distinct from an empty
            // grid.
            int rows = -1;
            Ui.OnShown<PluralSlabs>(d => {
                rows = Ui.Get<DataGridView>(d, "dataGridView_Slabs").Rows.Count;
                d.Close();
            });
            Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_PluralSlabs").PerformClick();
            // After the displayed column is deleted, two of the three columns remain.
            Assert.Equal(2, rows);
            f.Close();
        }
    }
}
