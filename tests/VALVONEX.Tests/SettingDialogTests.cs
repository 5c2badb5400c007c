/*
 * Drives the calculation-settings and database-path dialogs, then reads the saved user settings
 * back into a fresh CommonDesign to prove they persisted. Because each dialog is modal, its
 * actions are queued with Ui.OnShown before the menu click. Each test ends with Ui.SetDBPaths,
 * which restores the test database paths and deletes the settings file so later tests start clean.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
	/// <summary>
	/// 許容応力度計算条件、DBパス設定
	/// </summary>
	public class SettingDialogTests
	{
		/// <summary>
		/// キャンセルは何も変えない。OK の α1 は設定ファイルに残り、多雪の LL-XS = LL + α1·LS が表に出る
		/// </summary>
		[Fact]
		public void CalcSettingSavesAlpha1AndRecalculates()
		{
			ISDPForm f = Ui.Main();
			using (Ui.AnswerMessages()) {
				Ui.Call(f, "ReadXml", Path.Combine(Ui.Dir, "data", "project.xml"));
			}
			Ui.Get<Button>(f, "button_Common").PerformClick();
			Ui.Get<RadioButton>(f, "radioButton_SnowL").Checked = true;
			Ui.Get<Button>(f, "button_CommonOK").PerformClick();
			CommonDesign cmd = Ui.Get<CommonDesign>(f, "Common");
			double a1 = cmd.LsAlp1;
			// Cancel runs first, so its assertion still sees the original α1, and OK then saves
			// 0.9. Each lambda captures its own b.
			foreach (string b in new[] { "button_CalcCancell", "button_CalcOK" }) {
				Ui.OnShown<CalcSetting>(d => {
					Ui.Get<TextBox>(d, "textBox_Alpha1").Text = "0.9";
					Ui.Get<Button>(d, b).PerformClick();
				});
				Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_Calc").PerformClick();
				if (b == "button_CalcCancell") Assert.Equal(a1, cmd.LsAlp1);
			}
			f.Close();
			CommonDesign saved = new CommonDesign();
			// The settings file is read before SetDBPaths deletes it.
			UserConfig.readConfigXml(saved);
			Ui.SetDBPaths(Path.Combine(Ui.Dir, "database"));
			Assert.Equal(0.9, saved.LsAlp1);
			// With LL 300 and LS 30, LL-XS = 300 + 0.9 × 30 = 327.
			Assert.Contains(Ui.Get<List<BsStress>>(f, "BsStressList"), s => s.N == 300 + 0.9 * 30);
		}

		/// <summary>
		/// 26 表の使用中のパスが出る。OK で選んだパスを次の起動で読み、線種・計算条件は残る
		/// </summary>
		[Fact]
		public void DBSettingSavesPathForNextStart()
		{
			ISDPForm f = Ui.Main();
			CommonDesign cmd = Ui.Get<CommonDesign>(f, "Common");
			cmd.BpL.width = 3;
			// A width of 3 is written so the test can check that the later save keeps it.
			UserConfig.writeConfigXml(cmd);
			string copy = Path.Combine(Ui.Dir, "dbcopy", "BCP.ibdat");
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(UserConfig.CnTbBCP, copy, true);
			string abolt = UserConfig.BpName_ABolt;
			string[] shown = null;
			Ui.OnShown<DBSetting>(d => {
				shown = Ui.Get<DataGridView>(d, "dataGridViewDBSet").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
				// Entry 2 of the dialog's list is redirected to the copied BCP table.
				Ui.Get<List<DBtable>>(d, "dbList")[2].path = copy;
				Ui.Get<Button>(d, "button_DBOK").PerformClick();
			});
			Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_DBpath").PerformClick();
			f.Close();

			// Clearing the path means the value read next can only come from the saved settings.
			UserConfig.CnTbBCP = "";
			StringBuilder sb = new StringBuilder();
			ISDP.LoadISDPdb(ref sb);
			CommonDesign saved = new CommonDesign();
			int styles = UserConfig.readConfigXml(saved);
			string bcp = UserConfig.CnTbBCP;
			Ui.SetDBPaths(Path.Combine(Ui.Dir, "database"));
			Assert.Equal(26, shown.Length);
			// The last of the 26 rows is the anchor-bolt table, shown with its current path.
			Assert.Equal("ISDB_ABolt=" + abolt, shown[25]);
			Assert.Equal(copy, bcp);
			Assert.Equal(0, styles);
			Assert.Equal(3, saved.BpL.width);
			Assert.Equal(cmd.LsAlp1, saved.LsAlp1);
		}
	}
}
