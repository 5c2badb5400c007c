/*
 * Supports test mode. It redirects Debug output to a file under the roaming application-data
 * folder after deleting the previous one, and writes table row counts and a CSV import summary
 * into a TextBox. In .NET Framework, Debug and Trace share one listener collection, so this and
 * Log.LogFileSetting retarget the same Default listener and whichever runs later decides the file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VALVONEX
{
	public class TestLog
	{
		public static void settingDebuglog()
		{
			string LogPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string Fn = @"VALVONEX\DebugLogV4.1.txt";
			string LogFileName = Path.Combine(LogPath, Fn);
			// Unlike Log.logFileDelete, a failed delete here is not caught and propagates to the
			// caller.
			if (File.Exists(LogFileName)) { File.Delete(LogFileName); }
			((DefaultTraceListener)Debug.Listeners["Default"]).LogFileName = LogFileName;
		}
		
		public static void testDBList(TextBox Tb)
		{
			// Each line takes the form "label : row count" followed by CRLF. Count enumerates the
			// table, and a null table throws ArgumentNullException.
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
		/// csvインポートしたBpリストの件数と柱脚設計条件をテキストボックスに出力する
		/// </summary>
		public static void testCsvLog(TextBox Tb, BaseDesignData BdData, List<BaseStressData> BpList)
		{
			StringBuilder BsDesData = new StringBuilder();
			// logText fills the builder with the design conditions. Those conditions are then
			// appended below two blank lines, the bracketed import count and a heading.
			BdData.logText(BsDesData);
			Tb.AppendText("\r\n" + "\r\n" + "csvインポート リスト : 【 " + BpList.Count().ToString() + " 】" + "\r\n" + "\r\n" + "◆柱脚設計基本情報 " + "\r\n" + BsDesData.ToString());
			BsDesData.Clear();
		}
	}
}
