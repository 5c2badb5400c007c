/*
 * Tests whether two 2D line segments cross and finds where their lines meet, and provides
 * single-precision copies of the 2D and 3D vector classes. Intersection writes both segments in
 * parametric form and solves for the two parameters with 2D cross products. Its return value
 * reports whether both parameters lie within their segments. VECTOR2F and VECTOR3F mirror the
 * double versions, including returning the input instance on division by zero, and a VECTOR2F can
 * be built from a VECTOR2 by narrowing to float.
 */
using System;

namespace VALVONEX
{
    public class Geomath
    {
        //---------------------------------------------------
        //  線分と線分の交差判定と交点計算
        //            p3
        //            │
        //  p1───┼─p2
        //            │
        //            p4
        /// <summary>
        /// 線分と線分の交差判定と交点計算
        /// </summary>
        /// <returns>0:同一線上に存在してる場合　1:交差してる場合　-1:交差してない場合</returns>
        /// <param name="p1">線分１の始点</param>
        /// <param name="p2">線分１の終点</param>
        /// <param name="p3">線分２の始点</param>
        /// <param name="p4">線分２の終点</param>
        /// <param name="pp">交点の座標（戻り値）</param>
        //---------------------------------------------------
        static public int Intersection(VECTOR2 p1, VECTOR2 p2, VECTOR2 p3, VECTOR2 p4, ref VECTOR2 pp)
        {
            VECTOR2 v3;
            int rv = 0;             // 戻り値
            double cross;           // 外積値
            double t1, t2;            // 媒介変数


            // pp is replaced with a new object first, so even on the parallel return the caller
            // gets (0, 0) rather than its old point.
            pp = new VECTOR2(0.0, 0.0);

            VECTOR2 v1 = p2 - p1;   // P1から見たP2
            // Solving p1 + t1·v1 = p3 + t2·v2 with cross products gives t1 and t2 below; cross is
            // the negative of the usual v1×v2, and both numerators carry the same sign, so the
            // ratios come out right.
            VECTOR2 v2 = p4 - p3;   // P3から見たP4

            // 外積値を求める
            cross = v1.y * v2.x - v1.x * v2.y;

            // 各線は平行もしくは同一線上にあるので交点をもたない
            if (Math.Abs(cross) <= Single.Epsilon)
            {
                // A zero cross product means the directions are parallel, whether the segments
                // overlap or lie apart; both cases give 0 and pp stays (0, 0).
                return 0;
            }

            // P3から見たP1
            v3 = p3 - p1;

            // p1 - p2 に関する媒介変数
            t1 = (v3.y * v2.x - v3.x * v2.y) / cross;
            // p3 - p4 に関する媒介変数
            t2 = (v3.y * v1.x - v3.x * v1.y) / cross;

            // 交点の有無をチェック
            if ((0.0 <= t1 && t1 <= 1.0) && (0.0 <= t2 && t2 <= 1.0))
            {
                // Example: p1(0,0), p2(2,0), p3(1,-1), p4(1,1) give v1(2,0), v2(0,2), cross -4 and
                // v3(1,-1), so t1 = -2/-4 = 0.5 and t2 = 0.5, the result is 1 and pp = (1, 0).
                rv = 1; // 交点あり
            }
            else
            {
                // Touching at an endpoint counts as crossing, because 0 and 1 are inside the range
                // test.
                rv = -1; // 交点なし
            }


            // 交点の計算
            pp = p1 + t1 * v1;

            // pp is set for both 1 and -1; for -1 it is where the infinite lines meet, outside at
            // least one segment.
            return rv;
        }



    }

    //---------------------------------------------------
    //  BFC 2次元ベクトルクラス
    //---------------------------------------------------
    public class VECTOR2F
    {
        public float x, y;

        public VECTOR2F(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public VECTOR2F(double x, double y)
        {
            // Narrowing to float keeps only about seven significant digits.
            this.x = (float)x;
            this.y = (float)y;
        }

        public VECTOR2F(VECTOR2 v2)
        {
            this.x = (float)v2.x;
            this.y = (float)v2.y;
        }

        public VECTOR2F(VECTOR2F v2)
        {
            this.x = v2.x;
            this.y = v2.y;
        }

        public static VECTOR2F operator +(VECTOR2F a, VECTOR2F b)
        {
            return new VECTOR2F(a.x + b.x, a.y + b.y);
        }

        public static VECTOR2F operator -(VECTOR2F a, VECTOR2F b)
        {
            return new VECTOR2F(a.x - b.x, a.y - b.y);
        }

        public static VECTOR2F operator *(VECTOR2F a, float b)
        {
            return new VECTOR2F(a.x * b, a.y * b);
        }

        public static VECTOR2F operator *(float a, VECTOR2F b)
        {
            return new VECTOR2F(a * b.x, a * b.y);
        }

        public static VECTOR2F operator /(VECTOR2F a, float b)
        {
            // Same divide-by-zero rule as VECTOR2: the instance a is returned unchanged.
            if (b != 0.0)
                return new VECTOR2F(a.x / b, a.y / b);
            return a;
        }

        public static implicit operator VECTOR2F(VECTOR3F d)
        {
            return new VECTOR2F(d.x, d.y);
        }

        public float Length()
        {
            // The products are float, so squaring large components can overflow to infinity before
            // the square root.
            return (float) Math.Sqrt(x * x + y * y);
        }

        public static float VectorLength(VECTOR2F v)
        {
            return v.Length();
        }

        /// <summary>
        /// 正規化
        /// </summary>
        public VECTOR2F Normalize()
        {
            var a = Length();
            if (a != 0f)
                return this / a;
            // A zero-length vector comes back as this same instance.
            return this;
        }

        public static VECTOR2F NormalizeVector(VECTOR2F v)
        {
            return v.Normalize();
        }

        public static float Vec2Dot(VECTOR2F a, VECTOR2F b)
        {
            return (a.x * b.x + a.y * b.y);
        }

        public static float Vec2Cross(VECTOR2F a, VECTOR2F b)
        {
            return (a.x * b.y - a.y * b.x);
        }


    }

    //---------------------------------------------------
    //  3次元ベクトルクラス
    //---------------------------------------------------
    public class VECTOR3F
    {
        public float x, y, z;

        public VECTOR3F(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// The copy has its own fields, so later changes to v do not reach it.
        /// </summary>
        public VECTOR3F(VECTOR3F v)
        {
            x = v.x;
            y = v.y;
            z = v.z;
        }

        public int Write(System.IO.Stream ws)
        {
            return 0;
        }

        //+ 演算
        public static VECTOR3F operator +(VECTOR3F a, VECTOR3F b)
        {
            return new VECTOR3F(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static VECTOR3F operator -(VECTOR3F a, VECTOR3F b)
        {
            return new VECTOR3F(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static VECTOR3F operator *(VECTOR3F a, float b)
        {
            return new VECTOR3F(a.x * b, a.y * b, a.z * b);
        }


        public static VECTOR3F operator *(float a, VECTOR3F b)
        {
            return new VECTOR3F(a * b.x, a * b.y, a * b.z);
        }

        public static VECTOR3F operator /(VECTOR3F a, float b)
        {
            if (b != 0f)
                return new VECTOR3F(a.x / b, a.y / b, a.z / b);
            return a;
        }

        public static implicit operator VECTOR3F(VECTOR2F d)
        {
            // Adds z = 0; the conversion to VECTOR2F drops z again.
            return new VECTOR3F(d.x, d.y, 0.0F);
        }

        public float Length()
        {
            return (float)Math.Sqrt(x * x + y * y + z * z);
        }

        public static float VectorLength(VECTOR3F v)
        {
            return v.Length();
        }

        /// <summary>
        /// 正規化
        /// </summary>
        public VECTOR3F Normalize()
        {
            float a = Length();
            if (a != 0)
                return this / a;
            return this;
        }

        public static VECTOR3F NormalizeVector(VECTOR3F v)
        {
            return v.Normalize();
        }

        public static float Vec3Dot(VECTOR3F a, VECTOR3F b)
        {
            return (a.x * b.x + a.y * b.y + a.z * b.z);
        }

        public static VECTOR3F Vec3Cross(VECTOR3F a, VECTOR3F b)
        {
            var v = new VECTOR3F(0, 0, 0)
            {
                x = a.y * b.z - a.z * b.y,
                y = a.z * b.x - a.x * b.z,
                z = a.x * b.y - a.y * b.x,
            };

            return v;
        }
    }


}
