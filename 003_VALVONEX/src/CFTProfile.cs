/*
 * Computes the axial force N and moment M carried by the concrete core of a filled steel tube, for
 * circular tubes (core diameter D − 2t) and square tubes (core width Dx − 2t), in compression with
 * fc and in tension with fu. Each method takes a ratio x of the core size and picks one of three
 * cases: zero at x·D ≤ 0, the whole section once x·D reaches D, or a partial section in between.
 * It writes M and N through ref and returns 0.
 */
using System;
using System.Windows.Forms;

namespace VALVONEX
{
    public class CFTProfile
    {
        public static int GetcNM(DB2_SteelTubes sec, double fc, double x, ref double M, ref double N)
        {
            // 鉄骨鉄筋コンクリート構造計算指針(付9.2.6)
            double D  = sec.D - sec.t * 2;
            double S  = x;
            // For 0 < x < 1 the Acos argument stays inside [−1, 1]; above 1 it leaves that range
            // and S0 becomes NaN, but only the partial branch uses S0.
            double S0 = Math.Acos(1.0 - 2.0 * S);
            double SS = Math.Sin(S0);
            double S2 = Math.Sin(S0 * 2 );
            double SC = Math.Cos(S0);
            M = N = 0.0;
            double xDn = x * D;
            if (xDn <= 0)
            {
                N = 0;
                M = 0;
            }
            else if (xDn >= D)
            {
                // 全断面圧縮
                double BN = D * D * fc * (Math.PI / 4 * (1 - 1 / (2 * S)));
                double BM = D * D * D * fc * (Math.PI / (64 * S));
                N = BN;
                M = BM;
            }
            else
            {
                // Worked values: at x = 0.5, S0 = π/2, so N = D²·fc/6 and M = π·D³·fc/64. At x = 1
                // this branch and the whole-section branch both give N = π·D²·fc/8 and M =
                // π·D³·fc/64, so the result does not jump at the boundary.
                double BN = D * D * fc * (1.0/3.0 * SS * (2 + SC * SC) - S0 * SC) / (8 * S);
                double BM = D * D * D * fc * (S0 + S2 / 3 * (SC * SC - 5.0 / 2.0)) / (64 * S);
                N = BN;
                M = BM;
            }
            return 0;
        }
        public static int GetcNMu(DB2_SteelTubes sec, double fu, double x, ref double M, ref double N)
        {
            // 鉄骨鉄筋コンクリート構造計算指針(付9.2.6)
            double D  = sec.D - sec.t * 2;
            double S  = x;

            double S0 = Math.Acos(1.0 - 2.0 * S);
            double SS = Math.Sin(S0);
            double SC = Math.Cos(S0);//S1
            M = N = 0.0;
            double xDn = x * D;
            if (xDn <= 0)
            {
                N = 0;
                M = 0;
            }
            else if (xDn >= D)
            {
                // 全断面引張
                double BN = D * D * Math.PI / 4 * fu;
                N = BN;
                M = 0;
            }
            else
            {
                // At x = 0.5, S0 = π/2, so N = π·D²·fu/8 (half the whole-section π·D²·fu/4) and M
                // = D³·fu/12. At x = 1, N reaches π·D²·fu/4 with zero moment, matching the
                // whole-section branch.
                double BN = D * D * fu * (S0 - SS * SC) / 4;
                double BM = D * D * D * fu * (SS * SS * SS) / 12;
                N = BN;
                M = BM;
            }
            return 0;
        }
        public static int GetcNMSq(DB2_SqSteelTubes sec, double fc, double x, ref double M, ref double N)
        {
            // 鉄骨鉄筋コンクリート構造計算指針(付9.2.6)
            double D   = sec.Dx - sec.t * 2;
            double S   = x;
            double S0  = Math.Acos(1.0 - 2.0 * S);
            double SS  = Math.Sin(S0);
            double SS2 = Math.Sin(S0 * 2);
            double SC  = Math.Cos(S0);
            M = N = 0.0;
            double xDn = x * D;
            if (xDn <= 0)
            {
                N = 0;
                M = 0;
            }
            else if (xDn >= D)
            {
                // 全断面圧縮
                double BN = D * D * fc * (1 - 1 / (2*S));
                double BM = D * D * D * fc * (1 / (12 * S));
                N = BN;
                M = BM;
            }
            else
            {
                // At x = 1 this gives N = D²·fc/2 and M = D³·fc/12, the same as the whole-section
                // branch at x = 1.
                double BN = D * D * fc * (0.5 * S);
                double BM = D * D * D * fc * (3 - 2 * S) * S / 12;
                N = BN;
                M = BM;
            }
            return 0;
        }
        public static int GetcNMuSq(DB2_SqSteelTubes sec, double fu, double x, ref double M, ref double N)
        {
            // 鉄骨鉄筋コンクリート構造計算指針(付9.2.6)
            double D   = sec.Dx - sec.t * 2;
            double S   = x;
            double SD  = x * D;
            double S0  = Math.Acos(1.0 - 2.0 * S);
            double SS  = Math.Sin(S0);
            double SC  = Math.Cos(S0);
            M = N = 0.0;
            double xDn = x * D;
            if (xDn <= 0)
            {
                N = 0;
                M = 0;
            }
            else if (xDn >= D)
            {
                // 全断面引張
                double BN = D * D * fu;
                N = BN;
                M = 0;
            }
            else
            {
                // N grows linearly with the depth SD = x·D, and M = D³·fu·x(1 − x)/2. So x = 0.5
                // gives N = D²·fu/2 and M = D³·fu/8, and x = 1 gives D²·fu with zero moment,
                // matching the whole-section branch.
                double BN = D * SD * fu;
                double BM = D * D * D * fu * (SD / D - SD * SD / (D*D)) / 2;
                N = BN;
                M = BM;
            }
            return 0;
        }
    }
}
