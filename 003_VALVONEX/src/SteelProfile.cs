/*
 * Computes fully plastic axial force N and moment M for steel column sections: H-shapes about the
 * strong and weak axes, round tubes and square tubes. For each shape, GetNM traces one point of
 * the M–N curve from a boundary position x between 0 and 1, GetNy gives the squash load, and GetM
 * gives the reduced moment for a given N by closed formulas. No method keeps state; areas are
 * scaled by 1e2 and plastic moduli by 1e3 so N and M agree in units. Results come back through ref
 * parameters with return 0, or -1 when x is out of range.
 */
namespace VALVONEX
{
    using System;

    public class SteelProfile
    {
        #region "H形の断面耐力関連"

        /// <summary>
        /// H形断面の倍力部を片側からのＭＮ曲線の上昇部分として計算
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="sy"></param>
        /// <param name="x">ｼｾｯ上部位置 0.0～1.0 備忘メモ参照</param>
        /// <param name="M"></param>
        /// <param name="N"></param>
        /// <returns></returns>
        public static int GetNM(DB2_Hsections sec, double sy, double x, ref double M, ref double N)
        {
            double H = sec.H;
            double B = sec.B;
            double T = sec.t2;
            double t = sec.t1;
            double A = sec.An * 1e2;
            double At = B * T;
            double Aw = A - At * 2.0;
            double h = H - T;
            double Ny = A * sy;
            double My = sec.Zpx * sy * 1e3;
            M = N = 0.0;

            // x becomes a depth from one face; outside 0..H the method returns -1 with M and N
            // left at 0.
            double xx = x * H;
            //倍力部高さ範囲をオーバー
            if (xx < 0.0) return -1;
            if (xx > H) return -1;

            // Boundary in the first flange: a is the force of a B-wide strip of depth xx,
            // reversing it takes 2a from Ny, and its lever arm is H - xx; x = 0 gives N = Ny and M
            // = 0.
            if (xx < T) /// フランジ部を小さい梁として片側からの剛性を計算
            {
                double a = B * xx * sy;
                double b = H - xx;
                N = Ny - a * 2.0;
                M = a * b;
            }
            else if (xx < H - T) /// ウエブ部分の倍力部を計算
            {
                // Boundary in the web: dh is the web depth between xx and its mirror about
                // mid-depth. At xx = H/2, dh = h - (H - T) = 0, so N = 0 and M = My, the top of
                // the curve.
                double dh = h - (xx - T / 2.0) * 2.0;
                N = dh * Aw / (h - T) * sy;
                M = My - dh * dh * Aw / (4.0 * (h - T)) * sy;
            }
            else /// フランジ部を小さい梁として片側からの剛性を計算
            {
                // Mirror of the first branch from the far face; x = 1 gives N = -Ny and M = 0, so
                // a full sweep of x runs from +Ny through (0, My) to -Ny.
                double a = B * (H - xx) * sy;
                double b = H - (H - xx);
                N = -Ny + a * 2.0;
                M = a * b;
            }

            return 0;
        }

        /// <summary>
        /// H型ＩＳ計算用　強軸縮退型
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="sy"></param>
        /// <returns></returns>
        public static double GetNy(DB2_Hsections sec, double sy)
        {
            double A = sec.An * 1e2;
            double Ny = A * sy;
            return Ny;
        }

        public static int GetM(DB2_Hsections sec, double sy, double N, ref double M)
        {
            double H = sec.H;
            double B = sec.B;
            double T = sec.t2;
            double t = sec.t1;
            double A = sec.An * 1e2;
            double At = B * T;
            double Aw = (H - 2.0 * T) * t;
            double r_wf = Aw / At;
            double Ny = A * sy;
            double My = sec.Zpx * sy * 1e3;
            M = 0.0;

            // The sign of N is dropped, so tension and compression give the same moment. The curve
            // is parabolic up to a_ = r_wf/(2 + r_wf) and then linear to zero at a_ = 1; for r_wf
            // = 1 the limit is 1/3 and both formulas give 0.8·My there.
            double a_ = Math.Abs(N) / Ny;
            if (a_ <= r_wf / (2.0 + r_wf))
            {
                M = My * (1.0 - (2.0 + r_wf) * (2.0 + r_wf) * a_ * a_ / (r_wf * (4.0 + r_wf)));
            }
            else
            {
                M = My * (2.0 * (2.0 + r_wf) * (1.0 - a_) / (4.0 + r_wf));
            }
            return 0;
        }

        /// <summary>
        /// H形断面の倍力部を片側からのＭＮ曲線の上昇部分として計算
        /// 水平加力用
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="sy"></param>
        /// <param name="x">ｼｾｯ左部位置 0.0～1.0 備忘メモ参照</param>
        /// <param name="M"></param>
        /// <param name="N"></param>
        /// <returns></returns>
        public static int GetNM2(DB2_Hsections sec, double sy, double x, ref double M, ref double N)
        {
            double H = sec.H;
            double B = sec.B;
            double T = sec.t2;
            double t = sec.t1;
            double A = sec.An * 1e2;
            double At = B * T;
            double Aw = A - At * 2.0;
            double r_wf = Aw / At;
            double h = B - T;
            double Ny = A * sy;
            // Weak-axis version: x runs across the flange width B and the moment uses Zpy.
            double My = sec.Zpy * sy * 1e3;
            M = N = 0.0;

            double xx = x * B;
            //倍力部高さ範囲をオーバー
            if (xx < 0.0) return -1;
            if (xx > B) return -1;

            // Boundary in the flange tips: strips xx wide are taken from both flanges, area 2T·xx,
            // with lever arm B - xx; x = 0 gives N = Ny and M = 0.
            if (xx < B / 2.0 - t / 2.0) /// フランジ部を小さい梁として片側からの剛性を計算
            {
                double a = 2.0 * T * xx * sy;
                double b = B - xx;
                N = Ny - a * 2.0;
                M = a * b;
            }
            else if (xx < B / 2.0 + t / 2.0) /// ウエブ部分の倍力部を計算
            {
                // Boundary inside the web thickness: the flange strips stay and a web strip wd
                // wide over the clear height H - 2T is added, with its own lever arm t - wd.
                double a = 2.0 * T * xx * sy;
                double b = B - xx;

                double wd = xx - (B / 2.0 - t / 2.0);
                double a2 = (H - 2.0 * T) * wd * sy;
                double b2 = t - wd;

                N = Ny - a * 2.0 - a2 * 2.0;
                M = a * b + a2 * b2;
            }
            else /// フランジ部を小さい梁として片側からの剛性を計算
            {
                double a = 2.0 * T * (B - xx) * sy;
                double b = B - (B - xx);
                N = -Ny + a * 2.0;
                M = a * b;
            }

            return 0;
        }

        public static int GetM2(DB2_Hsections sec, double sy, double N, ref double M)
        {
            double H = sec.H;
            double B = sec.B;
            double T = sec.t2;
            double t = sec.t1;
            double A = sec.An * 1e2;
            double At = B * T;
            double Aw = (H - 2.0 * T) * t;
            double r_wf = Aw / At;
            double Ny = A * sy;
            double My = sec.Zpy * sy * 1e3;
            M = 0.0;

            // Below the limit r_wf/(2 + r_wf) the moment stays at My; above it b grows from 0 at
            // the limit to 1 at a_ = 1. For r_wf = 1, a_ = 2/3 gives b = 0.5 and M = 0.75·My.
            double a_ = Math.Abs(N) / Ny;
            if (a_ <= r_wf / (2.0 + r_wf))
            {
                M = My;
            }
            else
            {
                double b = (1.0 + r_wf / 2.0) * a_ - r_wf / 2.0;
                M = My * (1.0 - b * b);
            }
            return 0;
        }

        #endregion

        #region "鋼管の断面耐力関連 速報まとめ様"
        public static int GetNM(DB2_SteelTubes sec, double sy, double x, ref double M, ref double N)
        {
            double D = sec.D;
            double t = sec.t;
            double d = D - t;
            double r = t / D * 0.5;
            double Rr = 0.5 - r;

            // theta is the half-angle of wall cut off at x on the mean radius Rr: x = r gives 0, x
            // = 0.5 gives π/2, and x = 1 - r gives π. Only the middle branch reads it, and there x
            // stays in that range.
            double theta = Math.Acos((Rr - (x - r)) / Rr);

            double My = sec.Zp * sy * 1e3;
            double A = sec.An;

            N = M = 0.0;

            double xx = x * D;
            //高さ範囲をオーバー
            if (xx < 0.0) return -1;
            if (xx > D) return -1;

            // Within half a wall thickness of a face no arc is cut, so N is the full ring force
            // and M is 0.
            if (xx < t * 0.5) ///リムプレートの長さは板厚の半分
            {
                N = d * t * Math.PI * sy;
                M = 0.0;
            }
            else if (xx < D - t * 0.5)
            {
                // θ = π/2 gives N = 0 and M = My, the peak of the curve.
                N = d * t * (Math.PI - 2.0 * theta) * sy;
                M = My * Math.Sin(theta);
            }
            else
            {
                N = -d * t * Math.PI * sy;
                M = 0.0;
            }
            return 0;
        }

        public static double GetNy(DB2_SteelTubes sec, double sy)
        {
            return sec.An * 1e2 * sy;
        }

        public static int GetM(DB2_SteelTubes sec, double sy, double N, ref double M)
        {
            double D = sec.D;
            double t = sec.t;
            double My = sec.Zp * sy * 1e3;
            double Ny = sec.An * sy * 1e2;
            double a_ = Math.Abs(N) / Ny;
            // Cosine curve on |N|/Ny: 0 gives My, 0.5 gives about 0.707·My, and 1 gives 0.
            M = My * Math.Cos(Math.PI * a_ / 2.0);

            return 0;
        }
        #endregion

        #region "角鋼管の断面耐力関連 速報まとめ様 STK400限定"

        /// <summary>
        /// 角型鋼管断面の倍力部を片側からのＭＮ曲線の上昇部分として計算
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="sy"></param>
        /// <param name="x">x～ｙ平面のｘ値 0.0～1.0</param>
        /// <param name="M"></param>
        /// <param name="N"></param>
        /// <returns></returns>
        public static int GetNM(DB2_SqSteelTubes sec, double sy, double x, ref double M, ref double N)
        {
            double yw = sec.Dy;     /// ヨコ幅
            double xw = sec.Dx;     /// タテ幅
            double r = sec.r;       /// 近似の為の幅
            double t = sec.t;       /// 板厚
            double A = sec.An * 1e2;/// 断面積
            double Aw = (xw - 2.0 * r) * t;     /// ウエブ部分の面積    
            double At = A - Aw * 2.0;           /// フランジ部分の面積
            double h = yw - t;
            double Ny = A * sy;     /// 全面降伏軸力
            double Nw = Aw * sy;    /// ウエブ部分全面降伏軸力
            double My = sec.Zpx * sy * 1e3;
            M = N = 0.0;

            double xx = x * yw;
            //倍力部高さ範囲をオーバー
            if (xx < 0.0) return -1;
            if (xx > yw) return -1;

            if (xx < t) /// フランジ部を小さい梁として片側からの剛性を計算
            {
                double a = xw * xx * sy;
                N = Ny - a * 2.0;
                M = a * (yw - xx);
            }
            //  y軸付近は面積が非常に大きいので処理数を減らすことを目的として
            else if (xx < yw - t) /// ウエブ部分の倍力部を計算
            {
                // The area At is spread over the inner depth yw - 2t as Ap per unit depth. Nu lies
                // above xx and Nl below, so xx = yw/2 gives N = 0. M adds Nw at lever h to Nu at
                // lever yg = yw - xx - t.
                double Ap = At / (yw - 2.0 * t);
                double Yg = (xx - t) * 0.5 + t;
                double yg = yw - Yg * 2.0;
                double Nu = Ap * (xx - t) * sy;
                double Nl = Ap * (yw - xx - t) * sy;
                N = -Nu + Nl;
                M = Nw * h + Nu * yg;
            }
            else /// フランジ部を小さい梁として片側からの剛性を計算
            {
                // Mirror of the first branch; the lever arm of the far strip is xx itself.
                double a = xw * (yw - xx) * sy;
                N = -Ny + a * 2.0;
                M = a * xx;
            }

            return 0;
        }

        public static double GetNy(DB2_SqSteelTubes sec, double sy)
        {
            return sec.An * 1e2 * sy;
        }

        public static int GetM(DB2_SqSteelTubes sec, double sy, double N, ref double M)
        {
            double yw = sec.Dy;     /// ヨコ幅
            double xw = sec.Dx;     /// タテ幅
            double r = sec.r;       /// 近似の為の幅
            double t = sec.t;       /// 板厚
            double A = sec.An;      /// 断面積
            double My = sec.Zpx * sy * 1e3;
            double Ny = A * sy * 1e2;
            double a_ = Math.Abs(N) / Ny;
            double mu_;

            // Parabolic up to a_ = 0.5 and linear beyond; both give 2/3·My at 0.5, and the linear
            // part reaches 0 at a_ = 1.
            if (a_ <= 0.5)
            {
                mu_ = 1.0 - 4.0 * a_ * a_ / 3.0;
            }
            else
            {
                mu_ = 4.0 * (1.0 - a_) / 3.0;
            }
            M = mu_ * My;

            return 0;
        }
        #endregion

    }
}
