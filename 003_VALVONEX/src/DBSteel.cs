/*
 * Section property records for three steel shapes, square tubes, round tubes and H sections, each
 * deriving from DBSteel. Each class builds a nominal name from its dimensions. It can be filled
 * from one CSV row of strings, copied from another instance, reset to zero, found by name in a
 * list, and written as one tab-separated debug line. Names are matched by exact string equality on
 * nominal(), so a stored name matches only when it was produced with the same number formatting.
 * The CSV constructors skip column 0 and read the remaining columns in field declaration order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VALVONEX
{
	/// <summary>
	/// 鋼材DB基底クラス
	/// </summary>
	public abstract class DBSteel
	{
		/// <summary>
		/// part of total nominal string
		/// </summary>
		public abstract string nominal();
		/// <summary>
		/// Protected, so only subclasses construct it; the base holds no state.
		/// </summary>
		protected DBSteel()
		{
		}
	}

	/// <summary>
	/// IS角形鋼管クラス
	/// </summary>
	public class DB2_SqSteelTubes : DBSteel
	{
		/// <summary>
		/// Only Dx, Dy and t enter nominal(); the other properties take no part in name matching.
		/// </summary>
		public double Dx;	//柱の外径
		public double Dy;	//柱の外径
		public double t;	//板厚
		public double r;	//外角部内半径
		public double An;	//断面積 [cm2]
		public double W;	//単位重量 [kN/m]
		public double Ix;	//断面二次モーメント [cm4]
		public double Iy;	//断面二次モーメント [cm4]
		public double ix;	//断面二次半径 [cm]
		public double iy;	//断面二次半径 [cm]
		public double Zx;	//断面係数 [cm3]
		public double Zy;	//断面係数 [cm3]
		public double Zpx;	//断面係数 [cm3] 全塑性
		public double Zpy;	//断面係数 [cm3] 全塑性
		
		/// <summary>
		/// part of total nominal string
		/// </summary>
		public override string nominal()
		{
			// Example: Dx=150, Dy=100, t=6 gives "□-150x100x6". double.ToString drops a zero
			// fraction and follows the current culture, so 4.5 prints as "4,5" under a
			// comma-decimal culture.
			return "□-" + this.Dx.ToString() + "x" + this.Dy.ToString() + "x" + this.t.ToString();
		}
		public DB2_SqSteelTubes()
		{
			// Sets the same all-zero state that Clear restores.
			this.Dx = 0;
			this.Dy = 0;
			this.t = 0;
			this.r = 0;
			this.An = 0;
			this.W = 0;
			this.Ix = 0;
			this.Iy = 0;
			this.ix = 0;
			this.iy = 0;
			this.Zx = 0;
			this.Zy = 0;
			this.Zpx = 0;
			this.Zpy = 0;
		}
		//csvインポート用コンストラクタ
		public DB2_SqSteelTubes(string[] items)
		{
			// A field is set only when the row reaches its column. A row of 4 strings sets Dx, Dy
			// and t and leaves r through Zpy at 0, while 15 strings fill every field. Conversion
			// of each text is left to Utl.TryConvertToDouble.
			if (items.Length > 1) { this.Dx = Utl.TryConvertToDouble(items[1]); }	//items[0]:箱型ramen - not used
			if (items.Length > 2) { this.Dy = Utl.TryConvertToDouble(items[2]); }
			if (items.Length > 3) { this.t = Utl.TryConvertToDouble(items[3]); }
			if (items.Length > 4) { this.r = Utl.TryConvertToDouble(items[4]); }
			if (items.Length > 5) { this.An = Utl.TryConvertToDouble(items[5]); }
			if (items.Length > 6) { this.W = Utl.TryConvertToDouble(items[6]); }
			if (items.Length > 7) { this.Ix = Utl.TryConvertToDouble(items[7]); }
			if (items.Length > 8) { this.Iy = Utl.TryConvertToDouble(items[8]); }
			if (items.Length > 9) { this.ix = Utl.TryConvertToDouble(items[9]); }
			if (items.Length > 10) { this.iy = Utl.TryConvertToDouble(items[10]); }
			if (items.Length > 11) { this.Zx = Utl.TryConvertToDouble(items[11]); }
			if (items.Length > 12) { this.Zy = Utl.TryConvertToDouble(items[12]); }
			if (items.Length > 13) { this.Zpx = Utl.TryConvertToDouble(items[13]); }
			if (items.Length > 14) { this.Zpy = Utl.TryConvertToDouble(items[14]); }
		}
		
		/// <summary>
		/// オブジェクトコピー
		/// </summary>
		public void Copy(DB2_SqSteelTubes DbSq)
		{
			// Copies all fourteen fields into this existing instance, so references already held
			// to it see the new data. A null argument throws NullReferenceException.
			this.Dx = DbSq.Dx;
			this.Dy = DbSq.Dy;
			this.t = DbSq.t;
			this.r = DbSq.r;
			this.An = DbSq.An;
			this.W = DbSq.W;
			this.Ix = DbSq.Ix;
			this.Iy = DbSq.Iy;
			this.ix = DbSq.ix;
			this.iy = DbSq.iy;
			this.Zx = DbSq.Zx;
			this.Zy = DbSq.Zy;
			this.Zpx = DbSq.Zpx;
			this.Zpy = DbSq.Zpy;
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Clear()
		{
			// Returns to the constructor's all-zero state, after which nominal() gives "□-0x0x0".
			this.Dx = 0;
			this.Dy = 0;
			this.t = 0;
			this.r = 0;
			this.An = 0;
			this.W = 0;
			this.Ix = 0;
			this.Iy = 0;
			this.ix = 0;
			this.iy = 0;
			this.Zx = 0;
			this.Zy = 0;
			this.Zpx = 0;
			this.Zpy = 0;
		}
		
		public static bool IsMatchSteelName(string SteelName, List<DB2_SqSteelTubes> SteelDB)
		{
			bool IsFound = false;
			// List.Find returns null when no element matches, including for an empty list, so the
			// result is false then. A null SteelDB throws.
			if (SteelDB.Find(s => s.nominal() == SteelName) != null) { IsFound = true; }
			return IsFound;
		}

		public void DebugWriteLine()
		{
			// Fields are printed in the same order as CSV columns 1 to 14. The Debug.WriteLine
			// call is removed in builds without DEBUG, so nothing is output there.
			StringBuilder WriteLine = new StringBuilder();
			WriteLine.Append(this.Dx).Append("\t");
			WriteLine.Append(this.Dy).Append("\t");
			WriteLine.Append(this.t).Append("\t");
			WriteLine.Append(this.r).Append("\t");
			WriteLine.Append(this.An).Append("\t");
			WriteLine.Append(this.W).Append("\t");
			WriteLine.Append(this.Ix).Append("\t");
			WriteLine.Append(this.Iy).Append("\t");
			WriteLine.Append(this.ix).Append("\t");
			WriteLine.Append(this.iy).Append("\t");
			WriteLine.Append(this.Zx).Append("\t");
			WriteLine.Append(this.Zy).Append("\t");
			WriteLine.Append(this.Zpx).Append("\t");
			WriteLine.Append(this.Zpy);
			System.Diagnostics.Debug.WriteLine(WriteLine.ToString());
		}
	}
	
	/// <summary>
	/// IS丸形鋼管クラス
	/// </summary>
	public class DB2_SteelTubes : DBSteel
	{
		/// <summary>
		/// nominal() uses only D and t.
		/// </summary>
		public double D;	//柱の外径
		public double t;	//板厚
		public double An;	//断面積 [cm2]
		public double W;	//単位重量 [kN/m]
		public double I;	//断面二次モーメント [cm4]
		public double i;	//断面二次半径 [cm]
		public double Z;	//断面係数 [cm3]
		public double Zp;	//断面係数 [cm3] 全塑性
		
		/// <summary>
		/// part of total nominal string
		/// </summary>
		public override string nominal()
		{
			// Example: D=216.3 and t=8.2 give "φ216.3x8.2", with the same culture-dependent number
			// formatting as the square tube name.
			return "φ" + this.D.ToString() + "x" + this.t.ToString();
		}
		public DB2_SteelTubes()
		{
			this.D = 0;
			this.t = 0;
			this.An = 0;
			this.W = 0;
			this.I = 0;
			this.i = 0;
			this.Z = 0;
			this.Zp = 0;
		}
		//csvインポート用コンストラクタ
		public DB2_SteelTubes(string[] items)
		{
			// Nine strings fill every field. A row of 3 strings sets D and t and leaves An through
			// Zp at 0.
			if (items.Length > 1) { this.D = Utl.TryConvertToDouble(items[1]); }		//items[0]:丸パイプ記号 - not used
			if (items.Length > 2) { this.t = Utl.TryConvertToDouble(items[2]); }
			if (items.Length > 3) { this.An = Utl.TryConvertToDouble(items[3]); }
			if (items.Length > 4) { this.W = Utl.TryConvertToDouble(items[4]); }
			if (items.Length > 5) { this.I = Utl.TryConvertToDouble(items[5]); }
			if (items.Length > 6) { this.i = Utl.TryConvertToDouble(items[6]); }
			if (items.Length > 7) { this.Z = Utl.TryConvertToDouble(items[7]); }
			if (items.Length > 8) { this.Zp = Utl.TryConvertToDouble(items[8]); }
		}
		/// <summary>
		/// オブジェクトコピー
		/// </summary>
		public void Copy(DB2_SteelTubes DbSt)
		{
			// Copies all eight fields into this instance rather than creating a new one.
			this.D = DbSt.D;
			this.t = DbSt.t;
			this.An = DbSt.An;
			this.W = DbSt.W;
			this.I = DbSt.I;
			this.i = DbSt.i;
			this.Z = DbSt.Z;
			this.Zp = DbSt.Zp;
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Clear()
		{
			// After this, nominal() gives "φ0x0".
			this.D = 0;
			this.t = 0;
			this.An = 0;
			this.W = 0;
			this.I = 0;
			this.i = 0;
			this.Z = 0;
			this.Zp = 0;
		}

		public static bool IsMatchSteelName(string SteelName, List<DB2_SteelTubes> SteelDB)
		{
			bool IsFound = false;
			// Exact match on nominal(); the result is false for an empty list or when nothing
			// matches.
			if (SteelDB.Find(s => s.nominal() == SteelName) != null) { IsFound = true; }
			return IsFound;
		}

		public void DebugWriteLine()
		{
			StringBuilder WriteLine = new StringBuilder();
			// Tab-separated, in CSV column order 1 to 8.
			WriteLine.Append(this.D).Append("\t");
			WriteLine.Append(this.t).Append("\t");
			WriteLine.Append(this.An).Append("\t");
			WriteLine.Append(this.W).Append("\t");
			WriteLine.Append(this.I).Append("\t");
			WriteLine.Append(this.i).Append("\t");
			WriteLine.Append(this.Z).Append("\t");
			WriteLine.Append(this.Zp);
			System.Diagnostics.Debug.WriteLine(WriteLine.ToString());
		}
	}
	
	
	/// <summary>
	/// IS 一般H形鋼クラス
	/// </summary>
	public class DB2_Hsections : DBSteel
	{
		/// <summary>
		/// nominal() uses H, B, t1 and t2; r, gH and the section properties do not affect matching.
		/// </summary>
		public double H;	//梁せい
		public double B;	//フランジ幅	
		public double t1;	//Web厚	
		public double t2;	//フランジ厚	
		public double r;	//JIS断面寸法
		public double An;	//断面積	
		public double W;	//理論質量	最後にkN/mに変更
		public double Ix;	//断面二次モーメントX	
		public double Iy;	//断面二次モーメントY	
		public double ix;	//断面二次半径X	
		public double iy;	//断面二次半径Y	
		public double Zx;	//断面係数X	
		public double Zy;	//断面係数Y	
		public double ib;	//弱軸り座屈用	
		public double gH;
		public double Zpx;	//全塑性断面係数X	
		public double Zpy;	//全塑性断面係数Y
		
		/// <summary>
		/// part of total nominal string
		/// </summary>
		public override string nominal()
		{
			// Example: H=400, B=200, t1=8, t2=13 give "H-400x200x8x13".
			return "H-" + this.H.ToString() + "x" + this.B.ToString() + "x" + this.t1.ToString() + "x" + this.t2.ToString();
		}
		public DB2_Hsections()
		{
			this.H = 0;
			this.B = 0;
			this.t1 = 0;
			this.t2 = 0;
			this.r = 0;
			this.An = 0;
			this.W = 0;
			this.Ix = 0;
			this.Iy = 0;
			this.ix = 0;
			this.iy = 0;
			this.Zx = 0;
			this.Zy = 0;
			this.ib = 0;
			this.gH = 0;
			this.Zpx = 0;
			this.Zpy = 0;
		}
		//csvインポート用コンストラクタ
		public DB2_Hsections(string[] items)
		{
			// As in the tube classes, column 0 is skipped and 18 strings fill all 17 fields. A
			// 15-string row stops at ib and leaves gH, Zpx and Zpy at 0.
			if (items.Length > 1) { this.H = Utl.TryConvertToDouble(items[1]); }
			if (items.Length > 2) { this.B = Utl.TryConvertToDouble(items[2]); }
			if (items.Length > 3) { this.t1 = Utl.TryConvertToDouble(items[3]); }
			if (items.Length > 4) { this.t2 = Utl.TryConvertToDouble(items[4]); }
			if (items.Length > 5) { this.r = Utl.TryConvertToDouble(items[5]); }
			if (items.Length > 6) { this.An = Utl.TryConvertToDouble(items[6]); }
			if (items.Length > 7) { this.W = Utl.TryConvertToDouble(items[7]); }
			if (items.Length > 8) { this.Ix = Utl.TryConvertToDouble(items[8]); }
			if (items.Length > 9) { this.Iy = Utl.TryConvertToDouble(items[9]); }
			if (items.Length > 10) { this.ix = Utl.TryConvertToDouble(items[10]); }
			if (items.Length > 11) { this.iy = Utl.TryConvertToDouble(items[11]); }
			if (items.Length > 12) { this.Zx = Utl.TryConvertToDouble(items[12]); }
			if (items.Length > 13) { this.Zy = Utl.TryConvertToDouble(items[13]); }
			if (items.Length > 14) { this.ib = Utl.TryConvertToDouble(items[14]); }
			if (items.Length > 15) { this.gH = Utl.TryConvertToDouble(items[15]); }
			if (items.Length > 16) { this.Zpx = Utl.TryConvertToDouble(items[16]); }
			if (items.Length > 17) { this.Zpy = Utl.TryConvertToDouble(items[17]); }
		}
		/// <summary>
		/// オブジェクトコピー
		/// </summary>
		public void Copy(DB2_Hsections DbH)
		{
			// All 17 fields, gH included, are copied.
			this.H = DbH.H;
			this.B = DbH.B;
			this.t1 = DbH.t1;
			this.t2 = DbH.t2;
			this.r = DbH.r;
			this.An = DbH.An;
			this.W = DbH.W;
			this.Ix = DbH.Ix;
			this.Iy = DbH.Iy;
			this.ix = DbH.ix;
			this.iy = DbH.iy;
			this.Zx = DbH.Zx;
			this.Zy = DbH.Zy;
			this.ib = DbH.ib;
			this.gH = DbH.gH;
			this.Zpx = DbH.Zpx;
			this.Zpy = DbH.Zpy;
		}
		/// <summary>
		/// 初期化
		/// </summary>
		public void Clear()
		{
			// After this, nominal() gives "H-0x0x0x0".
			this.H = 0;
			this.B = 0;
			this.t1 = 0;
			this.t2 = 0;
			this.r = 0;
			this.An = 0;
			this.W = 0;
			this.Ix = 0;
			this.Iy = 0;
			this.ix = 0;
			this.iy = 0;
			this.Zx = 0;
			this.Zy = 0;
			this.ib = 0;
			this.gH = 0;
			this.Zpx = 0;
			this.Zpy = 0;
		}

		public static bool IsMatchSteelName(string SteelName, List<DB2_Hsections> SteelDB)
		{
			bool IsFound = false;
			// Uses the same exact nominal() comparison as the tube classes.
			if (SteelDB.Find(s => s.nominal() == SteelName) != null) { IsFound = true; }
			return IsFound;
		}

		public void DebugWriteLine()
		{
			StringBuilder WriteLine = new StringBuilder();
			// Tab-separated, in CSV column order 1 to 17, with no trailing tab.
			WriteLine.Append(this.H).Append("\t");
			WriteLine.Append(this.B).Append("\t");
			WriteLine.Append(this.t1).Append("\t");
			WriteLine.Append(this.t2).Append("\t");
			WriteLine.Append(this.r).Append("\t");
			WriteLine.Append(this.An).Append("\t");
			WriteLine.Append(this.W).Append("\t");
			WriteLine.Append(this.Ix).Append("\t");
			WriteLine.Append(this.Iy).Append("\t");
			WriteLine.Append(this.ix).Append("\t");
			WriteLine.Append(this.iy).Append("\t");
			WriteLine.Append(this.Zx).Append("\t");
			WriteLine.Append(this.Zy).Append("\t");
			WriteLine.Append(this.ib).Append("\t");
			WriteLine.Append(this.gH).Append("\t");
			WriteLine.Append(this.Zpx).Append("\t");
			WriteLine.Append(this.Zpy);
			System.Diagnostics.Debug.WriteLine(WriteLine.ToString());
		}
	}
}
