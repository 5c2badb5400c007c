/*
 * Computes the compressive force N and moment M carried by the concrete core of a round or square
 * concrete-filled steel tube, given x as the neutral-axis depth over the core width. Each method
 * first subtracts twice the wall thickness from the outer size to get the core width D and zeroes
 * both outputs. It then branches on x·D: zero or less leaves zero, at least D means the whole core
 * is in compression, and anything between uses a partial block. Results come back through the ref
 * parameters, and every method returns 0.
 */
using System;

namespace VALVONEX
{
	public class CFTProfile
	{
		#region CFTM-N算出	
		public static int GetcNM(DB2_SteelTubes sec, double fc, double x, ref double M, ref double N)
		{
			//丸CFTのM-N算出
			double D, Theta, Cosine, Sine, Sine2;
			double Cfc, Csc;
			double Cx1;

			//径方向の板厚分を引く
			D = sec.D - sec.t * 2;
			Theta = x;

			//中性軸位置を示す角度
			Cosine = Math.Acos(1 - 2 * Theta);
			Sine = Math.Sin(Cosine);
			Sine2 = Math.Sin(Cosine * 2);
			double Cos = Math.Cos(Cosine);

			//初期化
			M = N = 0d;

			Cx1 = x * D;
			if (Cx1 > 0)
			{
				////圧縮側の全断面を有効とみなします
				if (Cx1 >= D)
				{
					// Theta is at least 1 here, so the divisions are finite; at x = 1 the force
					// factor is π/4·0.5, half the core area times fc.
					Cfc = D * D * fc * (Math.PI / 4.0 * (1.0 - 1.0 / (2.0 * Theta)));
					Csc = D * D * D * fc * Math.PI / 64.0 / Theta;
					N = Cfc;
					M = Csc;
				}
				else
				{
					//中立軸が内部にある場合
					Cfc = D * D * fc * ((Sine * (2.0 + Cos * Cos) / 3.0 - Cosine * Cos) / 8.0 / Theta);
					Csc = D * D * D * fc * ((Cosine + Sine2 / 3.0 * (Cos * Cos - 2.5)) / 64.0 / Theta);
					N = Cfc;
					M = Csc;
				}
			}
			return 0;
		}
		#endregion
		#region CFTM-Nu算出
		public static int GetcNMu(DB2_SteelTubes sec, double fu, double x, ref double M, ref double N)
		{
			//丸CFTのM-Nu算出
			double D, Theta, Cosine, Sine, Cosine_Sine;
			double Cfu, Csu;
			double Cx1;

			//径方向の板厚分を引く
			D = sec.D - sec.t * 2;
			Theta = x;

			//中性軸位置を示す角度
			Cosine = Math.Acos(1 - 2 * Theta);
			Sine = Math.Sin(Cosine);
			Cosine_Sine = Math.Cos(Cosine);

			//初期化
			M = N = 0d;

			Cx1 = x * D;//中立軸位置（x軸の場合は梁せい、y軸の場合は梁幅を指定）
			if (Cx1 <= 0)
			{
				N = 0d;
				M = 0d;
			}
			else if (Cx1 >= D)
			{
				////中立軸が外部にある場合
				Cfu = Math.PI * D * D / 4.0 * fu;
				N = Cfu;
				M = 0d;
			}
			else
			{
				////中立軸が内部にある場合
				Cfu = D * D * fu * (Cosine - Sine * Cosine_Sine) / 4.0;
				Csu = D * D * D * fu * Sine * Sine * Sine / 12.0;
				N = Cfu;
				M = Csu;
			}
			return 0;
		}
		#endregion
		#region CFTM-N算出	
		public static int GetcNMSq(DB2_SqSteelTubes sec, double fc, double x, ref double M, ref double N)
		{
			//角CFTのM-N算出
			double D, Theta;
			double Fc, Mc;
			double Cx1;

			//径方向の板厚分を引く
			D = sec.Dx - sec.t * 2;
			Theta = x;

			//初期化
			M = N = 0;

			Cx1 = x * D;
			if (Cx1 <= 0)
			{
				N = 0;
				M = 0;
			}
			else if (Cx1 >= D)
			{
				////圧縮側の全断面を有効とみなします
				Fc= D * D * fc * (1.0 - 1.0 / (2.0 * Theta));
				Mc= D * D * D * fc * (1.0 / (12.0 * Theta));
				N = Fc;
				M = Mc;
			}
			else
			{
				//中立軸が内部にある場合
				Fc = D * D * fc * (0.5 * Theta);
				Mc = D * D * D * fc * (3.0 - 2.0 * Theta) * Theta / 12.0;
				N = Fc;
				M = Mc;
			}
			return 0;
		}

		public static int GetcNMuSq(DB2_SqSteelTubes sec, double fu, double x, ref double M, ref double N)
		{
			//角CFTのM-Nu算出
			double D, Gamma;
			double Cxu, Cxn;

			//径方向の板厚分を引く
			D = sec.Dx - sec.t * 2;

			//初期化
			N = 0;
			M = 0;

			// Unlike the other methods, Gamma is a depth in length units. Example x = 0.5: N =
			// 0.5·D²·fu and M = D³·fu·(0.5 − 0.25)/2 = D³·fu/8.
			Gamma = x * D;//Gamma : 中立軸位置（x軸の場合は梁せい、y軸の場合は梁幅を指定）

			if (Gamma <= 0)
			{
				N = 0;
				M = 0;
			}
			else if (Gamma >= D)
			{
				//中立軸が外部にある場合
				Cxu = D * D * fu;
				N = Cxu;
				M = 0;
			}
			else
			{
				//中立軸が内部にある場合
				Cxu = D * Gamma * fu;
				Cxn = D * D * D * fu * (Gamma / D - Gamma * Gamma / (D * D)) / 2.0;
				N = Cxu;
				M = Cxn;
			}
			return 0;
		}
		#endregion
	}
}
