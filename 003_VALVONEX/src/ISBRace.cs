/*
 * Static formulas for a column base check: a Delta ratio from two lengths, per-axis length choice
 * by steel type, a Beta range test, the Route2 axial correction Eta, slab bearing areas, and bond,
 * bearing, bending and combined capacities in long-term and short-term forms. Several results are
 * also sent to Log, and the Qz capacity formulas divide by 1000.
 */
using System;

namespace	VALVONEX
{
	public class ISBRace
	{
		const double	tw			= 135;		//準拠基準書を提示出来なかったから、今後この値を使うことはないだろうから、ISBRaceに存在させておくことにする
		/// <summary>
		/// Fz, used by the bond and bearing formulas, equals tw.
		/// </summary>
		const double	Fz			= tw;

		//ベータ計算
		public static double	Delta(double L1, double L2)
		{
			// L1's sign is dropped, then L2 is reduced by L1. Example: L1 -100, L2 300 gives L1
			// 100, L2 200, Denom 600 and Delta (200+200)/600*2 ≈ 1.333; a zero denominator returns
			// 1.
			if (L1 < 0)
				L1 = Math.Abs(L1);
			
			L2 	-= L1;
			double 	Denom	= 2*L1 + 2*L2;
			if (Denom == 0)
				return 1;
			double	Delta	= (2*L1 + 1*L2) / Denom * 2;
			Log.checkDelta(Delta, L1, L2);
			return Delta;
		}

		public static void	getL2XY(Column SteelType, double c1, double c2, ref double L2X, ref double L2Y)
		{
			// Hx and Hy assign c1 and c2 to opposite axes; any other type uses c1 for both.
			switch(SteelType)
			{
				case Column.Hx:	//H型鉄骨のX軸のほうが抱き幅が広い＝X方向が短辺
					L2X = c2;
					L2Y	= c1;
					break;
				case Column.Hy:
					L2X	= c1;
					L2Y = c2;
					break;
				default:
					L2X	= L2Y	= c1;
					break;
			}
		}
		
		//ベータチェック
		public static bool Beta(double Beta)
		{
			// Valid only for 0 < Beta ≤ 1.
			if (Beta <= 0)
				return false;
			else if (Beta > 1)
				return false;
			else
				return true;
		}

		//許容軸力補正係数
		public static double Eta(Design Route, double BrBet)
		{
			double Eta = 0;
			// Any route other than Route2 gives 0. Above BrBet 0.5/0.7 ≈ 0.714 the result is 1.5,
			// which the linear branch also reaches at that point; BrBet 0.5 gives 1.35.
			if (Route != Design.Route2)		//ルート2限定
				return Eta;
			
			if (BrBet > 0.5 / 0.7)
			{
				Log.checkEta(1.5, ISBapp.setRouteText(Route), BrBet);
				return 1.5;
			}
			else
			{
				Log.checkEta(1 + 0.7 * BrBet, ISBapp.setRouteText(Route), BrBet);
				return (1 + 0.7 * BrBet);
			}
		}

		// モルタル高さに応じた床面積
		public static double SlabA1(ISData Data)
		{
			if (Data == null)
				return 0;
			double SA1			= 0;
			double Base_t		= Data.BpDB.Bp_t;
			double Base_D1		= Data.BpDB.Bp_D1;
			// Base thickness times D1, independent of SlabHs, which is only logged.
			SA1 = Base_D1 * Base_t;
			Log.QslabA1(1, new double[8]{SA1, Data.Clm.SlabHs, 0, 0, 0, SA1, Base_t, Base_D1});
			return SA1;
		}
		// モルタル高さに応じた床面積
		public static double SlabA1(ISData Data, int Direction, double SteelWidth)
		{
			if (Data == null)
				return 0;

			double SlabA2		= 0;
			double SlabA3		= 0;
			double Base_t		= Data.BpDB.Bp_t;
			double Base_D		= 0;
			// Slab height above the base plate. Direction 1 uses the full steel width with D2,
			// direction 2 uses 0.7 of it with D1; any other direction leaves both terms 0.
			// Example: width 200, SlabHs 150, Bp_t 30, direction 1 gives 200×120 plus D2×30.
			double Hsm			= Data.Clm.SlabHs - Base_t;
			if (Direction == 1)
			{
				SlabA2 = SteelWidth * Hsm;
				Base_D = Data.BpDB.Bp_D2;
			}
			else if (Direction == 2)
			{
				SlabA2 = SteelWidth * Hsm * 0.7;
				Base_D = Data.BpDB.Bp_D1;
			}
			SlabA3 = Base_D * Base_t;

			Log.QslabA1(Direction, new double[8]{SlabA2 + SlabA3, Data.Clm.SlabHs, SlabA2, Hsm, SteelWidth, SlabA3, Base_t, Base_D});
			return (SlabA2 + SlabA3);
		}

		//付着
		public static double Qzwa(double Nc, double S, double Lz)
		{
			// The short-term variants below use the same formulas and differ only in the first
			// multiplier (Nu instead of Nc).
			return Nc*0.7*S*Lz*Fz/1000;
		}
		//支圧
		public static double Qzpa(double Nc, double Ds, double Tz)
		{
			return Nc*Ds*Tz*(Fz/1.1)*1.5/1000;
		}
		//曲げ
		public static double Qzba(double Nc, double Ae, double Fa)
		{
			return Nc*Ae*(Fa/Math.Sqrt(3))/1000;
		}
		
		//短期付着
		public static double Qzwu(double Nu, double S, double Lz)
		{
			return Nu*0.7*S*Lz*Fz/1000;
		}
		//短期支圧
		public static double Qzpu(double Nu, double Ds, double Tz)
		{
			return Nu*Ds*Tz*(Fz/1.1)*1.5/1000;
		}
		//短期曲げ
		public static double Qzbu(double Nu, double Ae, double Fa)
		{
			return Nu*Ae*(Fa/Math.Sqrt(3))/1000;
		}
		//短期組合せ
		public static double Qzmu(double Nu, double Ds, double a, double b, double L, double Fa)
		{
			double	Qzmu		= 0;
			// The smaller of Z/Denom1 and Z/Denom2 is scaled by Nu; a zero denominator sets that
			// candidate to 0 instead of NaN or infinity.
			double	Z			= Fa*(Ds*Ds*Ds) / 6;
			double	Denom1		= (a*b*b / (2*L*L*L))*(2*L + a);
			double	Denom2		= (a*b / (2*L*L))*(L + a);
			double	Qz1			= 0;
			double	Qz2			= 0;

			if (Denom1 != 0)		//分母　０　対策
				Qz1		= Z / Denom1 ;			//0 / 0で　NaN
			else
				Qz1		= 0;
			if (Denom2 != 0)		//分母　０　対策
				Qz2		= Z / Denom2 ;			//0 / 0で　NaN
			else
				Qz2		= 0;

			if (Qz1 <= Qz2)
				Qzmu = Qz1 * Nu;
			else
				Qzmu = Qz2 * Nu;
			
			Log.checkQzmu(Qzmu, Z, 1, Denom2, Qz1, Qz2);
			return Qzmu / 1000;
		}
		
		//逆配置を考慮する場合は悩ましい事に…
		public static double back_Qzmu(double Nu,double Ds, double a, double b, double L)
		{
			return (0/1000);
		}
							
		
		//短期組合せ		Nは軸力正が引張り、負が圧縮
		public static double calcNu(double Nu, double N, double Tu, double Nc, double Nt)
		{
			double	Nua	= 0;
			// Piecewise in N, tension positive: a square-root transition for Nu-Tu < N ≤ Nu, plain
			// Nc for -Tu < N ≤ Nu-Tu, a second transition for -2Tu < N ≤ -Tu, otherwise 0.
			// Example: Nu 100, Tu 50, N 80 gives 0.4 and Nc + Nt·√0.84 ≈ Nc + 0.917·Nt.
			if (Nu >= N && N > Nu-Tu)
			{
				Nua		= Nc + Nt*Math.Sqrt(1 - Math.Pow((Nu - N) / Tu, 2));
			}
			else if (Nu-Tu >= N && N > -1*Tu)
			{
				Nua		= Nc;
			}
			else if (-1*Tu >= N && N > -2*Tu)
			{
				Nua		= Nc + Nt*Math.Sqrt(1 - Math.Pow(-1*N/Tu - 1, 2));
			}

			Log.checkQzuNu(Nua, Nu, N, Tu, Nc, Nt);
			return Nua;
		}
		
	}
}
