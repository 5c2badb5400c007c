/*
 * Holds rows from steel section tables as plain numeric records, with one class per section shape.
 * Each class derives from an abstract base whose only contract is a nominal label. A record is
 * either all zero from the parameterless constructor or filled from a split text row, where column
 * 0 is skipped and columns 1 onward map to the fields in declaration order. IsMatchSteelName
 * compares a caller's string against that label, so any list of records can be searched by a
 * displayed or stored name. Copy and Clear let one instance be reused as a working buffer, and
 * DebugWriteLine echoes the fields in the same column order.
 */
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace VALVONEX
{
	/// <summary>
	/// Base for the section records; nominal is the only member a subclass must supply.
	/// IsMatchSteelName only asks whether some entry has an equal label, so duplicate labels in a
	/// list do not change its result.
	/// </summary>
	public abstract class DBSteel
	{
		protected DBSteel()
		{

		}
		public abstract string nominal();

	}
	public class DB2_SqSteelTubes : DBSteel
	{
		public double Dx;
		public double Dy;
		public double t;
		public double r;
		public double An;
		public double W;
		public double Ix;
		public double Iy;
		public double ix;
		public double iy;
		public double Zx;
		public double Zy;
		public double Zpx;
		public double Zpy;

		public override string nominal()
		{
			// Doubles are formatted with the current culture's default ToString. For example, 100,
			// 100 and 6 give "□-100x100x6", and 3.2 gives "3.2", or "3,2" under a comma-decimal
			// culture. A stored name must be produced the same way to match.
			return "□-" + Dx + "x" + Dy + "x" + t;
		}

		public DB2_SqSteelTubes()
		{
			Dx = 0;
			Dy = 0;
			t = 0;
			r = 0;
			An = 0;
			W = 0;
			Ix = 0;
			Iy = 0;
			ix = 0;
			iy = 0;
			Zx = 0;
			Zy = 0;
			Zpx = 0;
			Zpy = 0;
		}
		/// <summary>
		/// Column 0 of the row is never read; columns 1 to 14 fill Dx through Zpy in field order. A
		/// short row leaves the remaining fields at the default 0, so a row of 4 items sets only
		/// Dx, Dy and t. Each cell goes through utl.TryConvertToDouble.
		/// </summary>
		public DB2_SqSteelTubes(string[] items)
		{
			if (items.Length > 1) Dx = utl.TryConvertToDouble(items[1]);
			if (items.Length > 2) Dy = utl.TryConvertToDouble(items[2]);
			if (items.Length > 3) t = utl.TryConvertToDouble(items[3]);
			if (items.Length > 4) r = utl.TryConvertToDouble(items[4]);
			if (items.Length > 5) An = utl.TryConvertToDouble(items[5]);
			if (items.Length > 6) W = utl.TryConvertToDouble(items[6]);
			if (items.Length > 7) Ix = utl.TryConvertToDouble(items[7]);
			if (items.Length > 8) Iy = utl.TryConvertToDouble(items[8]);
			if (items.Length > 9) ix = utl.TryConvertToDouble(items[9]);
			if (items.Length > 10) iy = utl.TryConvertToDouble(items[10]);
			if (items.Length > 11) Zx = utl.TryConvertToDouble(items[11]);
			if (items.Length > 12) Zy = utl.TryConvertToDouble(items[12]);
			if (items.Length > 13) Zpx = utl.TryConvertToDouble(items[13]);
			if (items.Length > 14) Zpy = utl.TryConvertToDouble(items[14]);
		}

		/// <summary>
		/// Copies every field from DbSq by value into this instance; a null DbSq throws
		/// NullReferenceException.
		/// </summary>
		public void Copy(DB2_SqSteelTubes DbSq)
		{
			Dx = DbSq.Dx;
			Dy = DbSq.Dy;
			t = DbSq.t;
			r = DbSq.r;
			An = DbSq.An;
			W = DbSq.W;
			Ix = DbSq.Ix;
			Iy = DbSq.Iy;
			ix = DbSq.ix;
			iy = DbSq.iy;
			Zx = DbSq.Zx;
			Zy = DbSq.Zy;
			Zpx = DbSq.Zpx;
			Zpy = DbSq.Zpy;
		}
		/// <summary>
		/// Resets the same fields the parameterless constructor sets, so a cleared instance has the
		/// label "□-0x0x0".
		/// </summary>
		public void Clear()
		{
			Dx = 0;
			Dy = 0;
			t = 0;
			r = 0;
			An = 0;
			W = 0;
			Ix = 0;
			Iy = 0;
			ix = 0;
			iy = 0;
			Zx = 0;
			Zy = 0;
			Zpx = 0;
			Zpy = 0;
		}
		public static bool IsMatchSteelName(string SteelName, List<DB2_SqSteelTubes> SteelDB)
		{
			// List.Find returns null when no entry's label equals SteelName, and that is the only
			// false case. The comparison is exact and case-sensitive, so "□-100x100x6.0" does not
			// match an entry whose label is "□-100x100x6".
			DB2_SqSteelTubes dt = SteelDB.Find(s => s.nominal() == SteelName);
			if (dt != null) return true;
			return false;
		}
		public void DebugWriteLine()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(Dx).Append("\t");
			sb.Append(Dy).Append("\t");
			sb.Append(t).Append("\t");
			sb.Append(r).Append("\t");
			sb.Append(An).Append("\t");
			sb.Append(W).Append("\t");
			sb.Append(Ix).Append("\t");
			sb.Append(Iy).Append("\t");
			sb.Append(ix).Append("\t");
			sb.Append(iy).Append("\t");
			sb.Append(Zx).Append("\t");
			sb.Append(Zy).Append("\t");
			sb.Append(Zpx).Append("\t");
			sb.Append(Zpy);
			// Debug.WriteLine is conditional on the DEBUG symbol, so in builds without it nothing
			// is written. The tab-separated order matches the constructor's columns 1 to 14.
			System.Diagnostics.Debug.WriteLine(sb.ToString());
		}
	}
	public class DB2_SteelTubes : DBSteel
	{
		public double D;
		public double t;
		public double An;
		public double W;
		public double I;
		public double i;
		public double Z;
		public double Zp;

		public override string nominal()
		{
			// Round tubes are labelled by D and t only; for example, D=60.5 and t=3.2 give
			// "φ60.5x3.2".
			return "φ" + D + "x" + t;
		}

		public DB2_SteelTubes()
		{
			D = 0;
			t = 0;
			An = 0;
			W = 0;
			I = 0;
			i = 0;
			Z = 0;
			Zp = 0;
		}
		/// <summary>
		/// Columns 1 to 8 fill D through Zp in field order, and missing columns stay 0.
		/// </summary>
		public DB2_SteelTubes(string[] items)
		{
			if (items.Length > 1) D = utl.TryConvertToDouble(items[1]);
			if (items.Length > 2) t = utl.TryConvertToDouble(items[2]);
			if (items.Length > 3) An = utl.TryConvertToDouble(items[3]);
			if (items.Length > 4) W = utl.TryConvertToDouble(items[4]);
			if (items.Length > 5) I = utl.TryConvertToDouble(items[5]);
			if (items.Length > 6) i = utl.TryConvertToDouble(items[6]);
			if (items.Length > 7) Z = utl.TryConvertToDouble(items[7]);
			if (items.Length > 8) Zp = utl.TryConvertToDouble(items[8]);
		}

		public void Copy(DB2_SteelTubes DbSt)
		{
			D = DbSt.D;
			t = DbSt.t;
			An = DbSt.An;
			W = DbSt.W;
			I = DbSt.I;
			i = DbSt.i;
			Z = DbSt.Z;
			Zp = DbSt.Zp;
		}
		public void Clear()
		{
			D = 0;
			t = 0;
			An = 0;
			W = 0;
			I = 0;
			i = 0;
			Z = 0;
			Zp = 0;
		}
		public static bool IsMatchSteelName(string SteelName, List<DB2_SteelTubes> SteelDB)
		{
			// Same exact label match as the other shapes, against the "φ" form built by nominal.
			DB2_SteelTubes dt = SteelDB.Find(s => s.nominal() == SteelName);
			if (dt != null) return true;
			return false;
		}
		public void DebugWriteLine()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(D).Append("\t");
			sb.Append(t).Append("\t");
			sb.Append(An).Append("\t");
			sb.Append(W).Append("\t");
			sb.Append(I).Append("\t");
			sb.Append(i).Append("\t");
			sb.Append(Z).Append("\t");
			sb.Append(Zp);
			System.Diagnostics.Debug.WriteLine(sb.ToString());
		}
	}

	public class DB2_Hsections : DBSteel
	{
		public double H;
		public double B;
		public double t1;
		public double t2;
		public double r;
		public double An;
		public double W;
		public double Ix;
		public double Iy;
		public double ix;
		public double iy;
		public double Zx;
		public double Zy;
		public double ib;
		public double gH;
		public double Zpx;
		public double Zpy;

		public override string nominal()
		{
			// Four dimensions make the label; for example, H=200, B=100, t1=5.5 and t2=8 give
			// "H-200x100x5.5x8". The remaining fields do not affect matching.
			return "H-" + H + "x" + B + "x" + t1 + "x" + t2;
		}

		public DB2_Hsections()
		{
			H = 0;
			B = 0;
			t1 = 0;
			t2 = 0;
			r = 0;
			An = 0;
			W = 0;
			Ix = 0;
			Iy = 0;
			ix = 0;
			iy = 0;
			Zx = 0;
			Zy = 0;
			ib = 0;
			gH = 0;
			Zpx = 0;
			Zpy = 0;
		}
		/// <summary>
		/// Columns 1 to 17 fill H through Zpy in field order; ib and gH come from columns 14 and
		/// 15, ahead of Zpx and Zpy.
		/// </summary>
		public DB2_Hsections(string[] items)
		{
			if (items.Length > 1) H = utl.TryConvertToDouble(items[1]);
			if (items.Length > 2) B = utl.TryConvertToDouble(items[2]);
			if (items.Length > 3) t1 = utl.TryConvertToDouble(items[3]);
			if (items.Length > 4) t2 = utl.TryConvertToDouble(items[4]);
			if (items.Length > 5) r = utl.TryConvertToDouble(items[5]);
			if (items.Length > 6) An = utl.TryConvertToDouble(items[6]);
			if (items.Length > 7) W = utl.TryConvertToDouble(items[7]);
			if (items.Length > 8) Ix = utl.TryConvertToDouble(items[8]);
			if (items.Length > 9) Iy = utl.TryConvertToDouble(items[9]);
			if (items.Length > 10) ix = utl.TryConvertToDouble(items[10]);
			if (items.Length > 11) iy = utl.TryConvertToDouble(items[11]);
			if (items.Length > 12) Zx = utl.TryConvertToDouble(items[12]);
			if (items.Length > 13) Zy = utl.TryConvertToDouble(items[13]);
			if (items.Length > 14) ib = utl.TryConvertToDouble(items[14]);
			if (items.Length > 15) gH = utl.TryConvertToDouble(items[15]);
			if (items.Length > 16) Zpx = utl.TryConvertToDouble(items[16]);
			if (items.Length > 17) Zpy = utl.TryConvertToDouble(items[17]);
		}
		public void Copy(DB2_Hsections DbH)
		{
			H = DbH.H;
			B = DbH.B;
			t1 = DbH.t1;
			t2 = DbH.t2;
			r = DbH.r;
			An = DbH.An;
			W = DbH.W;
			Ix = DbH.Ix;
			Iy = DbH.Iy;
			ix = DbH.ix;
			iy = DbH.iy;
			Zx = DbH.Zx;
			Zy = DbH.Zy;
			ib = DbH.ib;
			gH = DbH.gH;
			Zpx = DbH.Zpx;
			Zpy = DbH.Zpy;
		}
		/// <summary>
		/// After this the label reads "H-0x0x0x0", the same as a new instance.
		/// </summary>
		public void Clear()
		{
			H = 0;
			B = 0;
			t1 = 0;
			t2 = 0;
			r = 0;
			An = 0;
			W = 0;
			Ix = 0;
			Iy = 0;
			ix = 0;
			iy = 0;
			Zx = 0;
			Zy = 0;
			ib = 0;
			gH = 0;
			Zpx = 0;
			Zpy = 0;
		}
		public static bool IsMatchSteelName(string SteelName, List<DB2_Hsections> SteelDB)
		{
			DB2_Hsections dt = SteelDB.Find(s => s.nominal() == SteelName);
			if (dt != null) return true;
			return false;
		}
		public void DebugWriteLine()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(H).Append("\t");
			sb.Append(B).Append("\t");
			sb.Append(t1).Append("\t");
			sb.Append(t2).Append("\t");
			sb.Append(r).Append("\t");
			sb.Append(An).Append("\t");
			sb.Append(W).Append("\t");
			sb.Append(Ix).Append("\t");
			sb.Append(Iy).Append("\t");
			sb.Append(ix).Append("\t");
			sb.Append(iy).Append("\t");
			sb.Append(Zx).Append("\t");
			sb.Append(Zy).Append("\t");
			sb.Append(ib).Append("\t");
			sb.Append(gH).Append("\t");
			sb.Append(Zpx).Append("\t");
			sb.Append(Zpy);
			System.Diagnostics.Debug.WriteLine(sb.ToString());
		}
	}
}
