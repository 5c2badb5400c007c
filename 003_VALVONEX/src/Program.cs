/*
 * Starts the Windows Forms application: it sets up the rendering defaults, loads the database
 * through ISDP.LoadISDPdb and warns when that load reports a nonzero result. The main form opens
 * in either case. Its test-menu flag comes from whether Shift is held at startup and the user
 * confirms.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace VALVONEX
{
	/// <summary>
	/// アプリケーションのメイン エントリ ポイントです。
	/// </summary>
	static class Program
	{
		#region "メインメソッド"
		
		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			//アプリケーションのデータベースを読み込む
			//データベースが開けなかった時→エラー表示
			Application.EnableVisualStyles();
			// This must run before any window is created, or Windows Forms throws.
			Application.SetCompatibleTextRenderingDefault(false);
			StringBuilder MessageSb = new StringBuilder();
			// A nonzero return means the load failed. MessageSb gathers the details that are
			// appended below the fixed warning text.
			if (ISDP.LoadISDPdb(ref MessageSb) != 0)
			{
				MessageBox.Show("ISBCPに必要なデータベースが見つかりませんでした。" + "\r\n" + "データベースファイルを確認してください。" + "\r\n\r\n" + MessageSb.ToString(), "VALVONEX", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// The form starts even after a failed load, so ISDPForm must cope with missing tables.
			Application.Run(new ISDPForm(IsTestMode()));	//テストメニュー表示

		}
		/// <summary>
		/// キー入力状態を取得しテストメニュー表示フラグを返す
		/// </summary>
		/// <returns>テストメニュー表示フラグ</returns>
		private static bool IsTestMode()
		{
			// Shift is sampled when this runs, so it has to be held during startup. Not holding
			// it, or answering No, both yield false.
			bool IsTest = false;
			//SHIFTキーが押されている場合
			if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
			{
				//テストメニュー出す？
				if (MessageBox.Show("テストメニューを表示しますか？", "VALVONEX", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					IsTest = true;
				}
				else
				{
					IsTest = false;
				}
			}
			else
			{
				IsTest = false;
			}
			return IsTest;
		}
		#endregion

	}
}
