/*
 * Writes diagnostic text through System.Diagnostics.Trace, grouped into topics that each have a
 * public static switch, while the CSV import messages are governed by ISBapp.LogCsv.
 * LogFileSetting points the Default trace listener at a file on the user's desktop and removes any
 * earlier copy. It should run before the first write so that the new lines start a fresh file
 * rather than extend the last run's log. The switches are plain static fields shared by the whole
 * process, so turning one on affects every caller of that topic at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml.Linq;
using WForms = System.Windows.Forms;

namespace VALVONEX
{
	public class Log
	{
		public static bool IsBraceSet = false;		//ブレースの取り付き角確認
		public static bool IsQselect = false;		//データベース確認、取得確認、比較確認
		public static bool IsBpCurve = false;		//曲線取得確認
		public static bool IsCnCurve = false;		//曲線取得確認
		public static bool IsMNCurve = false;		//曲線チェック用
		public static bool TelriLixCalc = false;		//要素チェック
		public static bool ImportDB = false;
		public static bool IsBindStress = false;
		public static bool TelriLixSpec = false;		//柱脚仕様確認
		public static bool IsXml = false;			//XML関連チェック
		public static bool IsReadXml = false;		//XML関連チェック
		public static bool IsTreeView = false;		//TreeView関連チェック
		public static bool IsStressCheck = false;	//反力確認
		public static bool IsUserDB = false;		//DBパス確認
		static string Indent = " ----- : ";
		public static string LogFileSetting()
		{
			// The cast relies on the Default listener still being registered under that name.
			// Without it the lookup gives null and the assignment on the next line throws.
			DefaultTraceListener lstnF = (DefaultTraceListener)Trace.Listeners["Default"];
			string LogFileName = setLogFilePath("ISベースCSV.log");
			lstnF.LogFileName = LogFileName;
			// The listener gets the file name before the old file is deleted. DefaultTraceListener
			// appends on each write, so the next Trace.WriteLine recreates the file empty of old
			// content.
			logFileDelete(LogFileName);
			return LogFileName;
		}
		/// <summary>
		/// ログを出力するファイルパスを設定、取得
		/// </summary>
		private static string setLogFilePath(string LogFileName)
		{
			// Resolves to the current user's desktop folder, for example Desktop plus the fixed
			// file name passed in by LogFileSetting.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), LogFileName);
		}
		/// <summary>
		/// ログファイルを削除
		/// </summary>
		private static void logFileDelete(string LogPath)
		{
			// A missing file needs no work, so only an existing log reaches the delete.
			if (!File.Exists(LogPath)) { return; }
			try
			{
				File.Delete(LogPath);
			}
			catch (Exception ec)
			{
				// A failed delete, such as a file held open elsewhere, is reported in a message
				// box and not rethrown. Logging then carries on by appending to the surviving
				// file.
				MessageBox.Show(ec.Message);
			}
		}
		/// <summary>
		/// 行を挿入する
		/// </summary>
		public static void insertLine()
		{
			// All CSV import methods below share this ISBapp.LogCsv check. When it is off they
			// return before producing any output.
			if (!ISBapp.LogCsv) { return; }
			Trace.WriteLine("----------------------------------------------------------------------------");
		}
		#region "CSVインポート"

		/// <summary>
		/// CSVインポート開始時にCSV処理Logの開始を記述
		/// </summary>
		public static void csvImportStart()
		{
			if (!ISBapp.LogCsv) { return; }
			// insertLine repeats the same check, so the separator and the heading appear together
			// or not at all.
			insertLine();
			Trace.WriteLine("■ ----- CSVインポート ログ ----- ■");
		}
		/// <summary>
		/// CSVインポート終了時にCSV処理Logの最後を記述
		/// </summary>
		public static void csvImportEnd()
		{
			if (!ISBapp.LogCsv) { return; }
			insertLine();
			Trace.WriteLine("■ ----- CSVインポート 終了 ----- ■");
		}
		/// <summary>
		/// アプリケーション文字列書き込み
		/// </summary>
		public static void csvExportApp(string AppName, bool IsExcludeSS)
		{
			if (!ISBapp.LogCsv) { return; }
			insertLine();
			Trace.WriteLine("APP" + Indent + AppName);
			// The bool is printed by ToString as True or False.
			Trace.WriteLine("SS3/SS7以外" + Indent + IsExcludeSS.ToString());
		}
		/// <summary>
		/// BPNAME文字列書き込み
		/// </summary>
		public static void csvBpName(string CsvBpName, int FindIndex)
		{
			if (!ISBapp.LogCsv) { return; }
			insertLine();
			// FindIndex below 1, such as 0 or the -1 of a failed search, keeps the name unchanged.
			// For example, "ABC-12" with FindIndex 3 prints "ABC-12 → ABC". FindIndex must not
			// exceed the name's length, or Substring throws.
			string BpReplace = FindIndex < 1 ? CsvBpName : CsvBpName + " → " + CsvBpName.Substring(0, FindIndex);
			Trace.WriteLine("BPNAME" + Indent + BpReplace);
		}
		/// <summary>
		/// ブレースの取り付き角が微小の場合の文章出力
		/// </summary>
		public static void csvSkipBrace(string ItemName, string ThetaH)
		{
			if (!ISBapp.LogCsv) { return; }
			// No separator is written here, so consecutive skipped braces list under the one
			// separator of the preceding section.
			Trace.WriteLine(ItemName + Indent + "ブレースなし[" + ThetaH + "]");
		}
		#endregion
		#region 許容軸力
		/// <summary>
		/// ブレースの曲げモーメント反力の算定
		/// </summary>
		public static void checkEta(double val, string Route, double BrBet)
		{
			if (!IsBraceSet) { return; }
		}
		/// <summary>
		/// ブレースの曲げモーメント反力の算定
		/// </summary>
		public static void checkDelta(double delta, double L1, double L2)
		{
			if (!IsBraceSet) { return; }
		}
		/// <summary>
		/// Bp.qsの決定、取得
		/// </summary>
		public static void Qselect(LoadCase Lcase, string BpName, UStressSetData u, double qs)
		{
			// IsQselect is the single switch for Qselect and every method after it in this region,
			// up to checkSlabHs.
			if (!Log.IsQselect) { return; }
		}
		public static void Qslab(LoadCase Lcase, double Qslab, string StrongAxis)
		{
			if (!Log.IsQselect) { return; }
		}
		public static void QslabA1(int Direction, params double[] val)
		{
			if (!Log.IsQselect) { return; }
		}
		/// <summary>
		/// アンカーボルトの許容引抜き耐力を求める Bp.Qza(long)の値を計算
		/// </summary>
		public static void checkQza(string BpName, double[] Qza, double Nc, double S, double Lz, double Ds, double Tz, double Ae)
		{
			if (!Log.IsQselect) { return; }
		}
		/// <summary>
		/// アンカーボルトの終局引張耐力を求める Bp.Qzuの値を計算
		/// </summary>
		public static void checkQzu(string BpName, double[] Qzu, double Nc, double Nt, double Nu, double S, double Lz, double Ds, double Tz, double Ae, double A, double B, double L)
		{
			if (!Log.IsQselect) { return; }
		}
		public static void checkQzuNu(double nu, double Nu, double N, double Tu, double Nc, double Nt)
		{
			if (!Log.IsQselect) { return; }
		}
		public static void checkQzmu(double Qzu, double m, double m1, double m2, double q1, double q2)
		{
			if (!Log.IsQselect) { return; }
		}
		public static void checkFrictionQrub(LoadCase Lcase, double N, double Nyu, double Tyu)
		{
			if (!Log.IsQselect) { return; }
		}
		public static void checkSlabHs(SlabRC SlabXY, string CaseName)
		{
			if (!Log.IsQselect) { return; }
		}
		#endregion
		#region Cn曲線

		/// <summary>
		/// Cn曲線計算チェック　Cn : M[f._AL=0.9*AL+AL]に対するN[f._BL=[f._BS=[f._BU] のを表示
		/// </summary>
		public static void ConsoleOut(double f, double M, double N)
		{
			// IsCnCurve governs all four ConsoleOut variants in this region.
			if (!IsCnCurve) { return; }
		}
		/// <summary>
		/// Cn曲線計算チェック　Cn : M[f._AL=0.9*AL+AL]に対するN[f._BL  長期] のを表示
		/// </summary>
		public static void ConsoleOutL(double fl, double M, double N)
		{
			if (!IsCnCurve) { return; }
		}
		/// <summary>
		/// Cn曲線計算チェック　Cn : M[f._AL=0.9*AL+AL]に対するN[f._BS  短期] のを表示
		/// </summary>
		public static void ConsoleOutS(double fs, double M, double N)
		{
			if (!IsCnCurve) { return; }
		}
		/// <summary>
		/// Cn曲線計算チェック　Cn : M[f._AL=0.9*AL+AL]に対するN[f._BU 終局 ] のを表示
		/// </summary>
		public static void ConsoleOutU(double fu, List<VECTOR2F> CnCurve)
		{
			if (!IsCnCurve) { return; }
			// This runs only with IsCnCurve set, so a null CnCurve is reached only when the switch
			// is on.
			CnCurve.ForEach
			(
				p2 =>
				{
				}
			);
		}
		#endregion
		#region Bp曲線

		/// <summary>
		/// Bp曲線計算チェック
		/// </summary>
		public static void BpCurve(GraphCalc Bp, LoadCase Lcase)
		{
			if (!IsBpCurve) { return; }
			string outCase = "";
			string outAb = "";
			string outAbV = "";
			string outWb = "";
			// Picks the label, the area field and the width field for the load case. Long term
			// uses AbL with wl, while short term and ultimate both take w and differ only in AbS
			// or AbU. An unlisted case leaves all three strings empty, so those columns come out
			// blank.
			switch (Lcase)
			{
				case LoadCase.L:
					outCase = "長期";
					outAb = "AbL";
					outAbV = Bp.AbL.ToString();
					outWb = Bp.wl.ToString();
					break;
				case LoadCase.S:
					outCase = "短期";
					outAb = "AbS";
					outAbV = Bp.AbS.ToString();
					outWb = Bp.w.ToString();
					break;
				case LoadCase.U:
					outCase = "終局時";
					outAb = "AbU";
					outAbV = Bp.AbU.ToString();
					outWb = Bp.w.ToString();
					break;
				default:
					break;
			}
			// Two tab-separated rows are built in matching column order: the names first, then the
			// values. A new column has to be added to both rows at the same position to keep them
			// aligned.
			StringBuilder WriteLine = new StringBuilder();
			WriteLine.Append("lcase").Append("\t");
			WriteLine.Append("nboltno").Append("\t");
			WriteLine.Append("nboltni").Append("\t");
			WriteLine.Append("Fc").Append("\t");
			WriteLine.Append("F").Append("\t");
			WriteLine.Append("B").Append("\t");
			WriteLine.Append("D").Append("\t");
			WriteLine.Append("Dt1").Append("\t");
			WriteLine.Append("Dt2").Append("\t");
			WriteLine.Append(outAb).Append("\t");
			WriteLine.Append("k").Append("\t");
			WriteLine.Append("Bpw").Append("\t");
			WriteLine.AppendLine("");
			WriteLine.Append(outCase).Append("\t");
			WriteLine.Append(Bp.nboltno).Append("\t");
			WriteLine.Append(Bp.nboltni).Append("\t");
			WriteLine.Append(Bp.Fc).Append("\t");
			WriteLine.Append(Bp.F).Append("\t");
			WriteLine.Append(Bp.B).Append("\t");
			WriteLine.Append(Bp.D).Append("\t");
			WriteLine.Append(Bp.Dt1).Append("\t");
			WriteLine.Append(Bp.Dt2).Append("\t");
			WriteLine.Append(outAbV).Append("\t");
			WriteLine.Append(Bp.k).Append("\t");
			WriteLine.Append(outWb).Append("\t");
			WriteLine.AppendLine("");
		}
		/// <summary>
		/// Bp曲線計算チェック
		/// </summary>
		public static void BpCnCurve(ISData IsData)
		{
			if (!IsBpCurve) { return; }
			StringBuilder WriteLine = new StringBuilder();	//出力用
			// Takes the largest x over BpCurveUX. BpCurveUX must be non-null, and Enumerable.Max
			// throws on an empty sequence when x is a non-nullable number.
			WriteLine.AppendLine("MuMax" + "\t" + IsData.BpCurveUX.Max(u => u.x).ToString());
		}
		#endregion

		/// <summary>
		/// MNCurve表示場所確認
		/// </summary>
		public static void checkDrawArea
		(
			Rectangle gridArea,
			double Msmin,
			double Msmax,
			double Mgrid,
			double Ngrid,
			VECTOR2 gmin,
			VECTOR2 gmax,
			double svpx,
			double svpy,
			double vspx,
			double vspy,
			double logx,
			double logy
		)
		{
			if (!IsMNCurve) { return; }
		}

		/// <summary>
		/// 任意の型の可変数引数をString型に連結
		/// </summary>
		public static void debugWriteLine<T>(string Name, params T[] Value)
		{
			// No switch applies here. Each value is followed by a tab, so ("n", 1, 2) gives
			// "1\t2\t". A null element of a reference type throws at ToString.
			StringBuilder WriteLine = new StringBuilder();
			foreach (T t in Value)
			{
				WriteLine.Append(t.ToString()).Append("\t");
			}
			WriteLine.Clear();
		}
		#region その他

		/// <summary>
		/// 選択したISBaseDBの仕様をログ出力
		/// </summary>
		public static void SetSelectTelriLixDB(Column SteelType, TelriLixDB DataBpDB)
		{
			if (!TelriLixSpec) { return; }

			// The order of tests matters. Any column that IsHsection rejects takes the
			// parameterless overload and returns before Hx or Hy are checked.
			if (!SteelType.IsHsection())
			{
				DataBpDB.logOutputBPspec();
				return;
			}
			// Hx passes true and Hy passes false. Any other H section falls through every test and
			// logs nothing.
			if (SteelType == Column.Hx)
			{
				DataBpDB.logOutputBPspec(true);
				return;
			}
			if (SteelType == Column.Hy)
			{
				DataBpDB.logOutputBPspec(false);
			}
		}
		/// <summary>
		/// 柱材反力呼び出し一覧文字列
		/// </summary>
		public static void checkDstressLog()
		{
			// Both overloads of checkDstressLog share the IsStressCheck switch.
			if (!IsStressCheck) { return; }
		}
		/// <summary>
		/// 柱材反力呼び出し一覧文字列
		/// </summary>
		public static void checkDstressLog(StressSetData ss, UStressSetData us)
		{
			if (!IsStressCheck) { return; }
		}

		#endregion
		/// <summary>
		/// XDocument作成時のXElementobj.Nameと値の出力
		/// </summary>
		public static void writeElement(string ElementName, string ElementValue)
		{
			// writeElement and writeAttribute both depend on IsXml.
			if (!IsXml) { return; }
		}
		/// <summary>
		/// XDocument作成時のXAttributeobj.Nameと値を出力
		/// </summary>
		public static void writeAttribute(XAttribute Attrib)
		{
			if (!IsXml) { return; }
		}
		/// <summary>
		/// 初期起動時DefaultＤＢパステスト
		/// </summary>
		public static void userConfigDBpath(string DBpath, bool IsNullOrEmpty)
		{
			// IsUserDB governs userConfigDBpath, defaultDBpath and defaultDBexists alike.
			if (!IsUserDB) { return; }
		}
		/// <summary>
		/// デフォルトＤＢパステスト
		/// </summary>
		public static void defaultDBpath(string DBpath, bool FindFile)
		{
			if (!IsUserDB) { return; }
		}
		/// <summary>
		/// デフォルトＤＢパステスト
		/// </summary>
		public static void defaultDBexists(string dn, string DBpath)
		{
			if (!IsUserDB) { return; }
		}
	}
}
