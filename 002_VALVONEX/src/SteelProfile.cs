/*
 * Computes plastic axial-force and bending-moment interaction for steel sections: H-sections about
 * both axes, round tubes and square tubes. Each section type has a GetNM that takes a neutral-axis
 * position x, as a fraction of the section depth, and writes one (N, M) point of the interaction
 * curve into its ref parameters. Each type also has a GetNy that gives the full-section axial
 * capacity, and a GetM that gives the moment capacity reduced for a given axial force. GetNM
 * returns 0 for a valid point and -1 when x falls outside the section, while every GetM returns 0.
 * No state is kept between calls.
 */
using System;

namespace VALVONEX
{
    /// <summary>
    /// Has no fields, and every member is static, so each result depends only on the arguments
    /// passed in.
    /// </summary>
    public class SteelProfile
    {
        //------------------------------
        // 圧縮(-N) + 曲げモーメント
        //------------------------------

        /// <summary>
        /// H形鋼の圧縮(-N)と曲げモーメントの相関式
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="sy"></param>
        /// <param name="x">断面中心からの位置（中心が0.0の比率 -0.5～0.5）</param>
        /// <param name="M">曲げモーメント</param>
        /// <param name="N">軸力</param>
        /// <returns></returns>
        public static int GetNM(DB2_Hsections sec, double sy, double x, ref double M, ref double N)
        {
            // The code reads x as a fraction of H from 0 to 1 and places the neutral axis at depth
            // y = x*H from one flange face. The three zones below are: axis inside the first
            // flange, axis inside the web, and axis inside the far flange.
            double _H = sec.H;
            double _B = sec.B;
            double _t2 = sec.t2;
            double _t1 = sec.t1;
            double _An = sec.An * 100; //cm²
            double _Fw = _B * _t2;
            // _w is the web area left after removing both flange areas, and _h is the distance
            // between the flange centrelines.
            double _w = _An - _Fw * 2;
            double _h = _H - _t2;
            double Ny = _An * sy;
            double Mpwx = sec.Zpx * sy * 1000; //KN・m

            // Both outputs are zeroed first, so an x rejected with -1 leaves M and N at 0.
            M = N = 0;

            double y = x * _H;
            if (y < 0) { return -1; }
            if (y > _H) { return -1; }

            if (y < _t2)
            {
                //第1ゾーン
                double Nf = _B * y * sy;
                // Example with H=200, B=100, t2=10, sy=1 and y=5: Nf=500, U=195, N=Ny-1000 and
                // M=97500.
                double U = _H - y;
                N = Ny - Nf * 2;
                M = Nf * U;
                return 0;
            }
            else if ( y < _H - _t2)
            {
                //第2ゾーン
                double _hb = _h - (y - _t2 / 2) * 2;
                N = _hb * _w / (_H - 2 * _t2) * sy;
                M = Mpwx - _hb * _hb * _w / (4 * (_H - 2 * _t2)) * sy;
                return 0;
            }
            else
            {
                //第3ゾーン
                double Nf = _B * (_H - y) * sy;
                // This mirrors zone 1 using the flange depth H - y. U simplifies to y and the sign
                // of N flips, so y = H gives N = -Ny and M = 0.
                double U = _H - (_H-y);
                N = -Ny + Nf * 2;
                M = Nf * U;
                return 0;
            }
        }

        /// <summary>
        /// H形鋼の圧縮軸力の限界値（Nu）
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="sy"></param>
        /// <returns></returns>
        public static double GetNy(DB2_Hsections sec, double sy)
        {
            // Uses the same An*100*sy scaling that the interaction routines use for Ny.
            double An = sec.An * 100; //cm²

            return An * sy;
        }

        /// <summary>
        /// H形鋼の曲げモーメントの限界値（Mu）
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="sy"></param>
        /// <param name="N"></param>
        /// <param name="M"></param>
        /// <returns></returns>
        public static int GetM(DB2_Hsections sec, double sy, double N, ref double M)
        {
            double _H = sec.H;
            double _B = sec.B;
            double _t2 = sec.t2;
            double _t1 = sec.t1;
            double _An = sec.An * 100; //cm²
            double _Fw = _B * _t2;      //ウェブを除く面積
            double _w = (_H - 2*_t2) * _t1; //ウェブの面積
            // Here _h is the ratio of web area to one flange area, not a length as in GetNM.
            double _h = _w / _Fw;

            double Ny = _An * sy;
            double Mpwx = sec.Zpx * sy * 1000; //KN・m

            M = 0;
            // Math.Abs drops the sign of N, so tension and compression get the same reduction.
            double n = Math.Abs(N) / Ny;
            // Example with _h = 1: the branch limit is n = 1/3, and both formulas give 0.8*Mpwx
            // there, so the curve is continuous. It falls from Mpwx at n = 0 to 0 at n = 1.
            if (n <= _h / (2 + _h))
            {
                M = Mpwx * (1 - (2 + _h) * (2 + _h) * n * n / (_h * (4 + _h)));
            }
            else
            {
                M = Mpwx * 2 * (2 + _h) * (1 - n) / (4 + _h);
            }
            return 0;
        }

        //---------------------------------
        // 座屈
        //---------------------------------

        //------------------------------
        // 圧縮(-N) + 曲げモーメント（座屈）
        //------------------------------

        /// <summary>
        /// H形鋼の圧縮(-N)と曲げモーメントの相関式（座屈）
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="sy"></param>
        /// <param name="x">断面中心からの位置（中心が0.0の比率 -0.5～0.5）</param>
        /// <param name="M">曲げモーメント</param>
        /// <param name="N">軸力</param>
        /// <returns></returns>
        public static int GetNM2(DB2_Hsections sec, double sy, double x, ref double M, ref double N)
        {
            double _H = sec.H;
            double _B = sec.B;
            double _t2 = sec.t2;
            double _t1 = sec.t1;
            double _An = sec.An * 100; //cm²
            double _Fw = _B * _t2;      //ウェブを除く面積
            double _w = _An - _Fw * 2;  //ウェブの面積
            double _h = _w / _Fw;
            double Ny = _An * sy;
            double Mpwy = sec.Zpy * sy * 1000; //KN・m

            M = N = 0;

            // For the weak axis the neutral axis runs across the flange width: y = x*B, limited to
            // 0..B.
            double y = x * _B;
            if (y < 0) { return -1; }
            if (y > _B) { return -1; }

            // Zone 1 lasts until the axis reaches the web face at B/2 - t1/2. Nf counts both
            // flanges, since the factor is 2*t2.
            if (y < _B / 2 - _t1 / 2)
            {
                //第1ゾーン
                double Nf = 2 * _t2 * y * sy;
                double U = _B - y;
                N = Ny - Nf * 2;
                M = Nf * U;
                return 0;
            }
            else if (y < _B / 2 + _t1 / 2)
            {
                //第2ゾーン
                double Nf = 2 * _t2 * y * sy;
                double U = _B - y;
                //ウェブ
                double _b = y - (_B / 2 - _t1 / 2);
                double Nfw = (_H - 2 * _t2) * _b * sy;
                double Uw = _t1 - _b;

                N = Ny - Nf * 2 - Nfw * 2;
                M = Nf * U + Nfw * Uw;
                return 0;
            }
            else
            {
                //第3ゾーン
                double Nf = 2 * _t2 * (_B - y) * sy;
                // This mirrors zone 1 with width B - y, and the lever arm simplifies to y.
                double U = _B - (_B - y);
                N = -Ny + Nf * 2;
                M = Nf * U;
                return 0;
            }
        }

        /// <summary>
        /// H形鋼の圧縮(-N)と曲げモーメントの相関式（座屈）
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="sy"></param>
        /// <param name="N"></param>
        /// <param name="M"></param>
        /// <returns></returns>
        public static int GetM2(DB2_Hsections sec, double sy, double N, ref double M)
        {
            double _H = sec.H;
            double _B = sec.B;
            double _t2 = sec.t2;
            double _t1 = sec.t1;
            double _An = sec.An * 100; //cm²
            double _Fw = _B * _t2;      //ウェブを除く面積
            double _w = (_H - 2 * _t2) * _t1; //ウェブの面積
            double _h = _w / _Fw;

            double Ny = _An * sy;
            double Mpwy = sec.Zpy * sy * 1000; //KN・m

            M = 0;
            double n = Math.Abs(N) / Ny;
            // Below the limit M stays at the full Mpwy. Example with _h = 1: the limit is n = 1/3,
            // and z = 1.5n - 0.5 is 0 at n = 1/3 and 1 at n = 1. M therefore falls continuously
            // from Mpwy to 0.
            if (n <= _h / (2 + _h))
            {
                M = Mpwy;
            }
            else
            {
                double z = (1 + _h  / 2) * n - _h / 2;
                M = Mpwy * (1 - z * z);
            }
            return 0;
        }

        //------------------------------
        // 断面係数等
        //------------------------------

        //----------------------------------------------
        // 圧縮(-N) + 曲げモーメント
        //----------------------------------------------
        public static int GetNM(DB2_SteelTubes sec, double sy, double x, ref double M, ref double N)
        {
            double _D = sec.D;
            double _t = sec.t;
            // _H is the mean diameter D - t. _B is half the wall thickness as a fraction of D, and
            // _Ycg is the distance from the wall centreline to the centre, also as a fraction of
            // D.
            double _H = _D - _t;
            double _B = _t / _D * 0.5;
            double _Ycg = 0.5 - _B;
            // deg is computed from x before the range check. At x = _B the argument is 1, so deg =
            // 0. At x = 0.5 the argument is 0, so deg = π/2. At x = 1 - _B the argument is -1, so
            // deg = π.
            double deg = Math.Acos((_Ycg - (x - _B)) / _Ycg);

            double _MPy = sec.Zp * sy * 1000; //KN・m
            double _An = sec.An;

            N = M = 0;

            double y = x * _D;
            if (y < 0) { return -1; }
            if (y > _D) { return -1; }

            if (y < _t / 2)
            {
                //第1ゾーン
                double Nf = _H * _t * Math.PI * sy;
                // Zones 1 and 3 are pure axial ±π*_H*_t*sy with M = 0. Zone 2 meets them exactly
                // at deg = 0 and deg = π.
                N = Nf;
                M = 0;
                return 0;
            }
            else if (y < _D - _t / 2)
            {
                //第2ゾーン
                double Nf = _H * _t * (Math.PI - 2 * deg) * sy;
                double U = _MPy * Math.Sin(deg);
                N = Nf;
                M = U;
                return 0;
            }
            else
            {
                //第3ゾーン
                double Nf = -_H * _t * Math.PI * sy;
                N = Nf;
                M = 0;
                return 0;
            }
        }

        //----------------------------------------------
        // 圧縮軸力の限界値（Nu）
        //----------------------------------------------
        public static double GetNy(DB2_SteelTubes sec, double sy)
        {
            double An = sec.An * 100; //cm²

            return An * sy;
        }

        //----------------------------------------------
        // 曲げモーメントの限界値（Mu）
        //----------------------------------------------
        public static int GetM(DB2_SteelTubes sec, double sy, double N, ref double M)
        {
            double _D = sec.D;
            double _t = sec.t;


            double _MPy = sec.Zp * sy * 1000; //KN・m
            // Here _An is a force, An*sy*100, so n is |N| as a fraction of the yield axial force.
            double _An = sec.An * sy * 100; //N

            double n = Math.Abs(N) / _An ;
            // n = 0 gives _MPy, n = 0.5 gives about 0.707*_MPy, and n = 1 gives 0.
            M = _MPy * Math.Cos(Math.PI * n / 2) ;
            return 0;
        }

        //角形鋼管を通常の箱に置き換えた場合の断面積と断面係数
        //----------------------------------------------
        // 圧縮(-N) + 曲げモーメント
        //----------------------------------------------
        public static int GetNM(DB2_SqSteelTubes sec, double sy, double x, ref double M, ref double N)
        {
            double _Dy = sec.Dy;
            double _Dx = sec.Dx;
            double _r = sec.r;
            double _t = sec.t;
            double _An = sec.An * 100; //cm²
            // _Fw is the flange area between the corner radii. Everything else in An, corners
            // included, is counted in _w as web.
            double _Fw = (_Dx-2*_r)*_t;      //角を除く面積
            double _w = _An - _Fw * 2;  //角も含めた面積
            double _aD = _Dy - _t;
            double Ny = _An * sy;
            // Msy is the yield force of one flange. Times _aD, the spacing of the flange
            // centrelines, it gives the flange couple used in zone 2.
            double Msy = _Fw * sy;
            double Mpx = sec.Zpx * sy * 1000; //KN・m

            M = N = 0;

            double y = x * _Dy;
            if (y < 0) { return -1; }
            if (y > _Dy) { return -1; }

            if (y < _t)
            {
                //第1ゾーン
                double Nf = _Dx * y * sy;
                double U = _Dy - y;
                N = Ny - Nf * 2;
                M = Nf * U;
                return 0;
            }
            else if (y < _Dy - _t)
            {
                //第2ゾーン
                double _yrate = _w / (_Dy - _t * 2);
                double _yunit = (y - _t) *0.5 + _t;
                double _U = _Dy - _yunit * 2;
                double _Nfu = _yrate * (y - _t) * sy;
                double _Nfd = _yrate * (_Dy - y - _t) * sy;

                // At y = Dy/2, _Nfu equals _Nfd, so N = 0 and M = Msy*_aD + _Nfu*(Dy/2 - t).
                N = -_Nfu + _Nfd;
                M = Msy * _aD + _Nfu * _U;
                return 0;
            }
            else
            {
                //第3ゾーン
                double Nf = _Dx * (_Dy - y) * sy;
                N = -Ny + Nf * 2;
                // This mirrors zone 1 with strip depth Dy - y, and the lever arm is y.
                M = Nf * y;
                return 0;
            }
        }

        //----------------------------------------------
        // 圧縮軸力の限界値（Nu）
        //----------------------------------------------
        public static double GetNy(DB2_SqSteelTubes sec, double sy)
        {
            double An = sec.An * 100; //cm²

            return An * sy;
        }

        //----------------------------------------------
        // 曲げモーメントの限界値（Mu）
        //----------------------------------------------
        public static int GetM(DB2_SqSteelTubes sec, double sy, double N, ref double M)
        {
            double _Dy =sec.Dy;
            double _Dx =sec.Dx;
            double _r = sec.r;
            double _t = sec.t;
            double _An = sec.An;

            // Zpx is used, so this capacity is about the x axis.
            double _MPy = sec.Zpx * sy * 1000; //KN・m
            double _An1 = sec.An * sy * 100; //N

            double n = Math.Abs(N) / _An1;
            double k = 1f;
            
            #region 090222C 追加
            // Both branches give k = 2/3 at n = 0.5. k is 1 at n = 0 and 0 at n = 1, so M is
            // continuous.
            if (n <= 0.5d)
            {
                k = 1 - 4d * n * n / 3d;
            }
            else
            {
                k = 4d * (1 - n) / 3d;
            }
            #endregion
            M = k * _MPy;

            return 0;
        }

    }
}
