/*
 * Starts the Windows Forms application. It sets the visual-style defaults, loads the program's
 * data tables through ISDP.LoadISDPdb, and warns in a message box when loading reports a nonzero
 * result. It then opens the main form, passing whether the test menu was requested. The test menu
 * is requested by holding Shift at launch and confirming a prompt. TestLog holds helpers for that
 * mode: it redirects debug output to a file under the user's application-data folder and writes
 * table counts and imported CSV data into a text box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace VALVONEX
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Both calls must run before any form is created, because
			// SetCompatibleTextRenderingDefault throws once a window exists.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			StringBuilder loadMsg = new System.Text.StringBuilder();
			// A nonzero return only produces a warning; the form is still run afterwards. loadMsg
			// gathers the loader's details, which are appended to the warning text.
			if (ISDP.LoadISDPdb(ref loadMsg) != 0)
			{
				string note = "ISBCPに必要なデータベースが見つかりませんでした。\r\nデータベースファイルを確認してください。\r\n\r\n" + loadMsg.ToString();
				MessageBox.Show(note, "VALVONEX", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			bool TestMode = IsTestMode();
			Application.Run(new ISDPForm(TestMode));
		}

		private static bool IsTestMode()
		{
			bool ret = false;
			// ModifierKeys reads the keyboard state at this moment, so Shift must be held while
			// the program starts. Without Shift, no prompt is shown and the result is false.
			if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				DialogResult result = MessageBox.Show("テストメニューを表示しますか？", "VALVONEX", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				if (result == DialogResult.Yes)
				{
					ret = true;
				}
				else
				{
					ret = false;
				}
			}
			else
			{
				ret = false;
			}
			return ret;
		}

	}
	public class TestLog
	{
		/// <summary>
		///   デバッグ実行時専用のログファイル設定（Debug.writeLineの出力先）
		/// </summary>
		public static void settingDebuglog()
		{
			string home_folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			string app_folder = @"VALVONEX\DebugLogV4.txt";
			string home_logFile = System.IO.Path.Combine(home_folder, app_folder);

			// The earlier log is deleted first so each debug session starts a fresh file, because
			// the default listener appends to LogFileName.
			if (System.IO.File.Exists(home_logFile)) { System.IO.File.Delete(home_logFile); }
			// Only the listener registered as "Default" is redirected; any other listeners keep
			// their own targets.
			System.Diagnostics.DefaultTraceListener log_listener = (System.Diagnostics.DefaultTraceListener)System.Diagnostics.Debug.Listeners["Default"];
			log_listener.LogFileName = home_logFile;
		}

		// メニューからコールしてTextboxへログを出力するため、リストアップのみで書出は再描画時に行う
		public static void testDBList(TextBox Tb)
		{
			// Each line shows one ISDP table's entry count via LINQ Count(), which makes load
			// results easy to compare in test mode.
			Tb.AppendText("ISDP.ISBsizeTable : " + ISDP.IBsizeTbl.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.CnTableSTKR : " + ISDP.CnTableSTKR.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.CnTableBCR : " + ISDP.CnTableBCR.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.CnTableBCP : " + ISDP.CnTableBCP.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.CnTableSTK : " + ISDP.CnTableSTK.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.CnTableHJIS : " + ISDP.CnTableHJIS.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_SP : " + ISDP.BpTable_SP.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_SPT : " + ISDP.BpTable_SPT.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_SH : " + ISDP.BpTable_SH.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_SHU : " + ISDP.BpTable_SHU.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_CP : " + ISDP.BpTable_CP.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_CH : " + ISDP.BpTable_CH.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_HP : " + ISDP.BpTable_HP.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_HPS : " + ISDP.BpTable_HPS.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_HH : " + ISDP.BpTable_HH.Count().ToString() + "\r\n");
			Tb.AppendText("ISDP.BpTable_ABolt : " + ISDP.BpTable_ABolt.Count().ToString() + "\r\n");
		}
		/// <summary>
		///   Csvインポート表示
		/// </summary>
		public static void testCsvLog(TextBox Tb, BaseDesignData BdData, List<BaseStressData> BpList)
		{
			System.Text.StringBuilder BsDataLog = new System.Text.StringBuilder();
			// logText fills BsDataLog, which is then appended after a header holding the number of
			// imported rows in BpList.
			BdData.logText(BsDataLog);

			Tb.AppendText("\r\n\r\ncsvインポート リスト : 【 " + BpList.Count().ToString() + " 】\r\n\r\n" + "◆柱脚設計基本情報 \r\n" + BsDataLog.ToString());

			// Empties the builder once its text has been copied into the text box.
			BsDataLog.Clear();
		}
	}
}
