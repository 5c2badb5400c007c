/*
 * Collects optional diagnostic output, written through System.Diagnostics.Trace to a log file on
 * the desktop. LogFileSetting points the default trace listener at that file and removes any
 * earlier copy, so it must run before the CSV logging methods if their lines are to land there.
 * The CSV import and export helpers write only when ISBapp.LogCsv is true. In the later regions,
 * every method apart from debugWriteLine first tests one of the static flags declared here, all of
 * which start false, and returns at once when its flag is off. The flags are static, so setting
 * one turns on its group for the whole process.
 */
using System;
using System.Text;
using System.Linq;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace VALVONEX
{
	public class log
	{
		/// <summary>
		/// 柱軸力設計時のブレース取り合い判定
		/// </summary>
		public static bool IsBraceSet = false;
		/// <summary>
		/// Qselect設計時の負担せん断力選択時ログ出力有無
		/// </summary>
		public static bool IsQselect = false; // true:log出力

        /// <summary>
        /// グラフ計算時
        /// </summary>
        public static bool IsBpCurve = false;
		/// <summary>
		/// Gates ConsoleOut, ConsoleOutL, ConsoleOutS and ConsoleOutU.
		/// </summary>
		public static bool IsCnCurve = false;
		/// <summary>
		/// Gates checkDrawArea.
		/// </summary>
		public static bool IsMNCurve = false;

		/// <summary>
		/// 断面検討 グラフ計算時
		/// </summary>
		public static bool TelriLixCalc = false;

		/// <summary>
		/// DBインポート
		/// </summary>
		public static bool ImportDB = false;

		/// <summary>
		/// Stressクラスバインディング
		/// </summary>
		public static bool IsBindStress = false;
		/// <summary>
		/// 柱脚の材料仕様 ログ出力有無
		/// </summary>
		public static bool TelriLixSpec = false;

		/// <summary>
		/// Xml
		/// </summary>
		public static bool IsXml = false;

		/// <summary>
		/// メニュー
		/// </summary>
		public static bool IsTreeView = false;

		/// <summary>
		/// 許容値チェック
		/// </summary>
		public static bool IsStressCheck = false;

		/// <summary>
		/// UserDB
		/// </summary>
		public static bool IsUserDB = false;


		/// <summary>
		/// Placed between a label and its value in CSV log lines; for example, "APP" + Indent + the
		/// application name gives "APP ----- : " followed by the name.
		/// </summary>
		static string Indent = " ----- : ";
		/// <summary>
		/// ログファイルパスの設定と基本的な項目の出力
		/// </summary>
		public static string LogFileSetting()
		{
			// ログファイルパスの指定
			DefaultTraceListener lgOut = (DefaultTraceListener)(System.Diagnostics.Trace.Listeners["Default"]);
			string logFilePath = setLogFilePath("ISベースCSV.log");
			// DefaultTraceListener appends to LogFileName on each write, so deleting the file
			// after assigning it makes this run's log start empty.
			lgOut.LogFileName = logFilePath;

			// ログファイルの削除
			logFileDelete(logFilePath);

			return logFilePath;

		}
		/// <summary>
		/// デスクトップフォルダにログファイルパスを生成
		/// </summary>		
		private static string setLogFilePath(string LogFileName)
		{
			string DesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

			// The file sits directly in the current user's desktop folder, as the desktop path
			// joined with "ISベースCSV.log".
			return Path.Combine(DesktopFolder, LogFileName);
		}
		/// <summary>
		/// ログファイルの削除
		/// </summary>		
		private static void logFileDelete(string LogPath)
		{
			// A missing file is not an error and needs no delete.
			if (!File.Exists(LogPath))
				return;

			try
			{
				File.Delete(LogPath);
			}
			catch (Exception ex)
			{
				// A failed delete only shows the exception message. Setup then goes on, and new
				// lines are appended to the existing file.
				MessageBox.Show(ex.Message);
			}
		}

		#region アプリ

		/// <summary>
		/// ログに罫線を挿入
		/// </summary>
		public static void insertLine()
		{
			// ISBapp.LogCsv switches every method in this region. The other methods test it before
			// calling insertLine, so this check matters only when insertLine is called on its own.
			if (!ISBapp.LogCsv) return;
			Trace.WriteLine("----------------------------------------------------------------------------");
		}
		/// <summary>
		/// Csvインポート開始
		/// </summary>
		public static void csvImportStart()
		{
			if (!ISBapp.LogCsv) return;
			// Start and end markers are each preceded by a ruled line so one import can be found
			// in a long log.
			insertLine(); Trace.WriteLine("■ ----- CSVインポート ログ ----- ■");
		}
		/// <summary>
		/// Csvインポート終了
		/// </summary>
		public static void csvImportEnd()
		{
			if (!ISBapp.LogCsv) return;
			insertLine(); Trace.WriteLine("■ ----- CSVインポート 終了 ----- ■");
		}
		/// <summary>
		/// Csv出力アプリ
		/// </summary>
		public static void csvExportApp(string AppName, bool IsExcludeSS)
		{
			if (!ISBapp.LogCsv) return;
			insertLine(); Trace.WriteLine("APP" + Indent + AppName);
			// The IsExcludeSS flag is written as "True" or "False" after the label.
			Trace.WriteLine("SS3/SS7以外" + Indent + IsExcludeSS);
		}
		/// <summary>
		/// BPname確認
		/// </summary>
		public static void csvBpName(string CsvBpName, int FindIndex)
		{
			if (!ISBapp.LogCsv) return;
			insertLine();
			// A FindIndex below 1 logs the name alone. Otherwise the first FindIndex characters
			// are shown after an arrow; for example, "BP1-A" with 3 gives "BP1-A → BP1". Substring
			// throws ArgumentOutOfRangeException if FindIndex exceeds the name's length.
			string indexInfo = (FindIndex < 1) ? CsvBpName : CsvBpName + " → " + CsvBpName.Substring(0, FindIndex);
			Trace.WriteLine("BPNAME" + Indent + indexInfo);
		}
		/// <summary>
		/// ブレースなし → 強制break
		/// </summary>	
		public static void csvSkipBrace(string ItemName, string ThetaH)
		{
			if (!ISBapp.LogCsv) return;
			// Logs the item with its ThetaH value in brackets, with no ruled line before it.
			Trace.WriteLine(ItemName + Indent + "ブレースなし[" + ThetaH + "]");
		}
		#endregion

		#region ブレース取り合い状態の確認

		/// <summary>
		/// ブレース取り合いで適用した剛微係数値(記憶処理）
		///  → 初期値に戻す処理
		/// </summary>
		public static void checkEta(double val, string Route, double BrBet)
		{
			// Runs only while IsBraceSet is on; checkDelta shares the same switch.
			if (!IsBraceSet) return;
		}
		/// <summary>
		/// ブレース取り合いで適用した剛微係数値(記憶処理）
		///  → 初期値に戻す処理
		/// </summary>
		/// <param name="delta"> 自身のぬれ長さ d, d1, d2</param> 
		/// <param name="L1"> 軸力設計のForce値c </param> 
		/// <param name="L2"> ブレース由来の軸力設計の値 </param> 		
		public static void checkDelta(double delta, double L1, double L2)
		{
			if (!IsBraceSet) return;
		}

		#endregion

		#region 負担せん断力 SelectQ

		/// <summary>
		/// 柱のせん断力 → 応力検討 → TargetRteから呼出し
		/// - TargetRte・・・QselectロードケースL(F,M)直接指定処理
		/// </summary>		
		public static void Qselect(LoadCase Lcase, string BpName, UStressSetData u, double qs)
		{
			// IsQselect switches every method in this region.
			if (!IsQselect) return;
		}

		/// <summary>
		/// スラブ上端ピン時負担せん断力
		/// </summary>
		public static void Qslab(LoadCase Lcase, double Qslab, string StrongAxis)
		{
			if (!IsQselect) return;
		}
		/// <summary>
		///  複数行ログ書出し
		/// </summary>		
		public static void QslabA1(int Direction, params double[] val)
		{
			if (!IsQselect) return;
		}
		/// <summary>
		/// 曲げ終局時負担せん断力
		/// </summary>
		public static void checkQza(string BpName, double[] Qza, double Nc, double S, double Lz, double Ds, double Tz, double Ae)
		{
			if (!IsQselect) return;
		}
		/// <summary>
		/// 曲げモーメントによる最大の負担せん断力
		/// </summary>
		public static void checkQzu(string BpName, double[] Qzu, double Nc, double Nt, double Nu, double S, double Lz,
			double Ds, double Tz, double Ae, double A, double B, double L)
		{
			if (!IsQselect) return;
		}
		/// <summary>
		/// 曲げ終局耐力より負担せん断力
		/// </summary>
		public static void checkQzuNu(double nu, double Nu, double N, double Tu, double Nc, double Nt)
		{
			if (!IsQselect) return;
		}
		/// <summary>
		/// 剛マトリクスより負担せん断力
		/// 剛マトリクスは弾性状態
		/// </summary>
		public static void checkQzmu(double Qzu, double m,
			double m1, double m2, double q1, double q2)
		{
			if (!IsQselect) return;
		}
		/// <summary>
		/// ベースプレート下面の摩擦力によるせん断力
		/// </summary>
		public static void checkFrictionQrub(LoadCase Lcase, double N, double Nyu, double Tyu)
		{
			if (!IsQselect) return;
			// The short-term case S returns even with IsQselect on, so only other load cases pass
			// this point.
			if (Lcase == LoadCase.S) return;
		}

		/// <summary>
		/// 捨て柱のHs(hs)確認
		/// 捨て柱nの代わりにHs採用の意味なし
		/// SelectQ375 捨て柱以外ブレースによるQsが負担せん断力が通る
		/// </summary>
		public static void checkSlabHs(SlabRC SlabXY, string CaseName)
		{
			if (!IsQselect) return;
		}

		#endregion

		#region 短期時剛域確定処理を解除する

		/// <summary>
		///   ConsoleOut
		/// </summary>		
		public static void ConsoleOut(double f, double M, double N)
		{
			if (!IsCnCurve) return;
		}

		public static void ConsoleOutL(double fl, double M, double N)
		{
			if (!IsCnCurve) return;
		}

		public static void ConsoleOutS(double fs, double M, double N)
		{
			if (!IsCnCurve) return;
		}
		/// <summary>
		/// 終局時 → cMn計算出力
		/// </summary>
		public static void ConsoleOutU(double fu, List<VECTOR2F> CnCurve)
		{
			if (!IsCnCurve) return;
			// The list is walked only when IsCnCurve is set; at that point a null CnCurve throws
			// NullReferenceException.
			CnCurve.ForEach(p2 => { });
		}
		#endregion		

		#region グラフ計測時配列バインド
		/// <summary>
		/// GraphCalc求心者
		/// </summary>		
		public static void BpCurve(GraphCalc Bp, LoadCase Lcase)
		{
			if (!IsBpCurve) return;

			string LC = "";
			string Abxx = "";
			string Abm = "";
			string wk = "";

			// Picks the label, the Ab column name and value, and the w value by load case. L uses
			// AbL and wl, while S and U use AbS or AbU together with w. Any other LoadCase leaves
			// these four strings empty, but the other columns are still filled.
			switch (Lcase)
			{
				case LoadCase.L:
					LC = "長期";
					Abxx = "AbL";
					Abm = Bp.AbL.ToString();
					wk = Bp.wl.ToString();
					break;
				case LoadCase.S:
					LC = "短期";
					Abxx = "AbS";
					Abm = Bp.AbS.ToString();
					wk = Bp.w.ToString();
					break;
				case LoadCase.U:
					LC = "終局時";
					Abxx = "AbU";
					Abm = Bp.AbU.ToString();
					wk = Bp.w.ToString();
					break;
			}

			// The first line holds column names and the second the matching values, tab-separated
			// in the same order, so the Abxx header always names the Ab value placed under it.
			StringBuilder sb = new StringBuilder();
			sb.Append("lcase").Append("\t");
			sb.Append("nboltno").Append("\t");
			sb.Append("nboltni").Append("\t");
			sb.Append("Fc").Append("\t");
			sb.Append("F").Append("\t");
			sb.Append("B").Append("\t");
			sb.Append("D").Append("\t");
			sb.Append("Dt1").Append("\t");
			sb.Append("Dt2").Append("\t");
			sb.Append(Abxx).Append("\t");
			sb.Append("k").Append("\t");
			sb.Append("Bpw").Append("\t");
			sb.AppendLine("");

			sb.Append(LC).Append("\t");
			sb.Append(Bp.nboltno).Append("\t");
			sb.Append(Bp.nboltni).Append("\t");
			sb.Append(Bp.Fc).Append("\t");
			sb.Append(Bp.F).Append("\t");
			sb.Append(Bp.B).Append("\t");
			sb.Append(Bp.D).Append("\t");
			sb.Append(Bp.Dt1).Append("\t");
			sb.Append(Bp.Dt2).Append("\t");
			sb.Append(Abm).Append("\t");
			sb.Append(Bp.k).Append("\t");
			sb.Append(wk).Append("\t");
			sb.AppendLine("");
		}

		/// <summary>
		/// CNグラフ
		/// </summary>		
		public static void BpCnCurve(ISData IsData)
		{
			if (!IsBpCurve) return;
			StringBuilder sb = new StringBuilder();
			// Max takes the largest x in BpCurveUX and throws InvalidOperationException when that
			// sequence is empty.
			sb.AppendLine("MuMax\t" + IsData.BpCurveUX.Max(u => u.x));
		}

		#endregion

		#region グラフ倍率確認
		/// <summary>
		/// グラフ倍率等確認
		/// </summary>		
		public static void checkDrawArea(Rectangle gridArea, double Msmin, double Msmax, double Mgrid, double Ngrid,
			VECTOR2 gmin, VECTOR2 gmax, double svpx, double svpy, double vspx, double vspy, double logx, double logy)
		{
			// Runs only while IsMNCurve is on.
			if (!IsMNCurve) return;
		}



		#endregion

		#region 汎用Debug.WriteLine
		/// <summary>
		/// デバッグ出力 共通化（関数でうまく処理ができないためワンライナー仕様にしている）
		/// </summary>		
		public static void debugWriteLine<T>(string Name, params T[] Value)
		{
			StringBuilder sb = new StringBuilder();
			foreach (var val in Value)
			{
				// Each value is turned into text with ToString followed by a tab; a null element
				// throws NullReferenceException.
				sb.Append(val.ToString()).Append("\t");
			}
			sb.Clear();
		}


		#endregion

		#region 汎用確認用

		/// <summary>
		/// DataBpDB
		/// </summary>		
		public static void SetSelectTelriLixDB(Column SteelType, TelriLixDB DataBpDB)
		{
			if (!TelriLixSpec) return;

			// Non-H columns log the spec with no argument, Hx passes true and Hy passes false. A
			// column that ISbAppEx.IsHsection accepts but that is neither Hx nor Hy logs nothing.
			if (!ISbAppEx.IsHsection(SteelType))
			{
				DataBpDB.logOutputBPspec();
				return;
			}
			if (SteelType == Column.Hx)
			{
				DataBpDB.logOutputBPspec(true);
				return;
			}
			if (SteelType == Column.Hy)
			{
				DataBpDB.logOutputBPspec(false);
				return;
			}
		}

		#endregion

		#region 放置コード

		/// <summary>
		/// 断面検討時に短期許容応力度として検定される応力クラス格納
		/// </summary>		
		public static void checkDstressLog()
		{
			// IsStressCheck gates both checkDstressLog overloads.
			if (!IsStressCheck) return;
		}
		/// <summary>
		/// 制限地確認
		/// </summary>
		public static void checkDstressLog(StressSetData ss, UStressSetData us)
		{
			if (!IsStressCheck) return;
		}
		#endregion


		/// <summary>
		/// XElement.Save用ログ出力
		/// </summary>		
		public static void writeElement(string ElementName, string ElementValue)
		{
			// IsXml gates both writeElement and writeAttribute.
			if (!IsXml) return;
		}
		/// <summary>
		/// XAttribute.Save用ログ出力
		/// </summary>		
		public static void writeAttribute(XAttribute Attrib)
		{
			if (!IsXml) return;
		}
		/// <summary>
		/// DBのパス確認
		/// </summary>		
		public static void userConfigDBpath(string DBpath, bool IsNullOrEmpty)
		{
			// IsUserDB gates userConfigDBpath, defaultDBpath and defaultDBexists alike.
			if (!IsUserDB) return;
		}
		/// <summary>
		/// DBのパス確認
		/// </summary>		
		public static void defaultDBpath(string DBpath, bool FindFile)
		{
			// 経過チェック
			if (!IsUserDB) return;
		}
		/// <summary>
		/// どこで使用したかの確認
		/// </summary>
		public static void defaultDBexists(string dn, string DBpath)
		{
			if (!IsUserDB) return;
		}
	}
}
