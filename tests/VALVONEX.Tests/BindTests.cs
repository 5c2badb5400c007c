/*
 * Drives the main form's bind menu. With no base chosen, the menu must report only the NotSelect
 * message. After loading the sample project, deleting the selected column, forcing an NG stress
 * and recalculating, the bind dialog's grid rows must equal rows rebuilt from the main form's own
 * kept columns and design stresses.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
    /// <summary>
    /// 柱脚BPデータ結合
    /// </summary>
    public class BindTests
    {
        /// <summary>
        /// ベース未選択は「ISベースが選択されていません」。削除していない全柱の応力と判定（NGを含む）が、メイン画面の計算どおりに並ぶ
        /// </summary>
        [Fact]
        public void BindListsEveryKeptColumnAsCalculated()
        {
            ISDPForm f = Ui.Main();
            ToolStripMenuItem bind = Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_Bind");
            Ui.Messages.Clear();
            using (Ui.AnswerMessages())
            {
                // The click happens before the project is loaded, so the fresh form's column has
                // no base and the click must yield only the NotSelect message.
                bind.PerformClick();
                Ui.Call(f, "ReadXml", Path.Combine(Ui.Dir, "data", "project.xml"));
            }
            Assert.Equal(new[] { showMessage.ToStringExt(appText.NotSelect) }, Ui.Messages);

            // Deleting the selected column leaves two kept columns, which is the count of distinct
            // names checked below.
            Ui.Get<Button>(f, "button_ColumnDelete").PerformClick();
            List<ISData> list = Ui.Get<List<ISData>>(f, "IsDataList");
            // A moment of 500 is meant to push this column to NG. recalculateAllList refreshes the
            // stress flags before the dialog builds its rows.
            list[2].BsData.BPLLX.Mxi = 500;
            Ui.Call(f, "recalculateAllList");
            List<string> rows = null;
            // The handler is registered before the click so it can read the grid once the dialog
            // is shown and then close it.
            Ui.OnShown<TelriLixBind>(d => {
                rows = Ui.Get<DataGridView>(d, "dataGridViewBind").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue))).ToList();
                d.Close();
            });
            bind.PerformClick();

            // Each expected row joins name, CommentX：CommentY, type, case name, Ni, Mxi, Qxi and
            // the flag text with spaces, so the grid's column order must match this order.
            List<string> expected = list.Where(d => d.IsSaveflag)
                .SelectMany(d => d.DStress.Select(s => string.Join(" ", d.Clm.Cname, d.Clm.CommentX + "：" + d.Clm.CommentY,
                    s.Type, s.Name2, s.Ni, s.Mxi, s.Qxi, ISBapp.StressFlagToString(s.flag)))).ToList();
            Assert.Equal(2, expected.Select(s => s.Split(' ')[0]).Distinct().Count());
            Assert.Contains(expected, s => s.EndsWith("NG"));
            Assert.Equal(expected, rows);
            f.Close();
        }
    }
}
