/*
 * Double-precision 2D vector arithmetic, plus a segment intersection routine built on it. VECTOR2
 * is a mutable class whose operators return new instances, except that dividing by zero or
 * normalizing a zero vector hands back the operand itself. Geomath.Intersection uses vector
 * subtraction, scaling and addition to find where the lines through two segments meet.
 */
using System;

namespace VALVONEX
{
    /// <summary>
    /// Declares no members.
    /// </summary>
    public class Geometry
    {
    }

    public class VECTOR2
    {
        public double x;
        public double y;

        public VECTOR2(double x, double y) { this.x = x; this.y = y; }

        public static VECTOR2 operator +(VECTOR2 a, VECTOR2 b)
        {
            return new VECTOR2(a.x + b.x, a.y + b.y);
        }

        public static VECTOR2 operator -(VECTOR2 a, VECTOR2 b)
        {
            return new VECTOR2(a.x - b.x, a.y - b.y);
        }

        public static VECTOR2 operator *(VECTOR2 a, double b)
        {
            return new VECTOR2(a.x * b, a.y * b);
        }

        public static VECTOR2 operator *(double a, VECTOR2 b)
        {
            return new VECTOR2(a * b.x, a * b.y);
        }

        /// <summary>
        /// Division by zero returns the same instance, not a copy, so a later change to the result
        /// also changes the input.
        /// </summary>
        public static VECTOR2 operator /(VECTOR2 a, double b)
        {
            if (b != 0)
            {
                return new VECTOR2(a.x / b, a.y / b);
            }
            else
            {
                return a;
            }
        }

        /// <summary>
        /// Keeps only the x and y of the VECTOR3.
        /// </summary>
        public static implicit operator VECTOR2(VECTOR3 d)
        {
            return new VECTOR2(d.x, d.y);
        }

        public double Length()
        {
            return Math.Sqrt(this.x * this.x + this.y * this.y);
        }

        public static double VectorLength(VECTOR2 v)
        {
            return v.Length();
        }

        /// <summary>
        /// 単位ベクトル求める
        /// </summary>
        /// <returns></returns>
        public VECTOR2 Normalize()
        {
            // Divides by the Euclidean length: (3,4) has length 5 and becomes (0.6,0.8). A zero
            // vector comes back unchanged as the same instance.
            double len = this.Length();
            if (len != 0)
            {
                return this / len;
            }
            else
            {
                return this;
            }
        }

        public static VECTOR2 NormalizeVector(VECTOR2 v)
        {
            return v.Normalize();
        }

        /// <summary>
        /// ベクトルの内積
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static double Vec2Dot(VECTOR2 a, VECTOR2 b)
        {
            return a.x * b.x + a.y * b.y;
        }

        /// <summary>
        /// ベクトルの外積(Z成分)
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static double Vec2Cross(VECTOR2 a, VECTOR2 b)
        {
            // Positive when b turns counter-clockwise from a in a y-up frame, and zero for
            // parallel vectors. Example: (1,0) and (0,1) give 1.
            return (a.x * b.y - a.y * b.x);
        }
    }

    public class PLANE3
    {
        public double a;//X方向傾き
        public double b;//Y方向傾き
        public double c;//Z方向変位
        public double d;

        public PLANE3(double a, double b, double c, double d) { this.a = a; this.b = b; this.c = c; this.d = d; }
    }

    public class Geomath
    {
        /// <summary>
        /// 線分ｌ1,ｌ2 の交点の座標を検索するメソッドです
        /// </summary>
        /// <param name="p1">Ｌ1 の始点座標</param>
        /// <param name="p2">Ｌ1 の終点座標</param>
        /// <param name="p3">Ｌ2 の始点座標</param>
        /// <param name="p4">Ｌ2 の終点座標</param>
        /// <param name="pp">交点座標 平行の時は、(0,0)が返る</param>
        /// <returns>1= 交点あり, 0= 平行, -1= 交点なし</returns>
        public static int Intersection(VECTOR2 p1, VECTOR2 p2, VECTOR2 p3, VECTOR2 p4, ref VECTOR2 pp)
        {
            // pp is reset first so the parallel case reports (0,0).
            pp = new VECTOR2(0, 0);
            int rt = 0; //　交差結果
            double k = 0.0;//　計算過程の係数
            VECTOR2 l1 = p2 - p1;//　ｌ1方向ベクトル
            VECTOR2 l2 = p4 - p3;//　ｌ2方向ベクトル

            // k is the negative of Vec2Cross(l1,l2). The sign cancels in t and s because their
            // numerators are negated in the same way.
            k = l1.y * l2.x - l1.x * l2.y;//　クロス積の計算

            //　クロス積の計算結果がスモールナンバー以下なら平行と判定
            if (Math.Abs(k) <= Single.Epsilon)
            {
                // Single.Epsilon is the smallest positive float, so only a cross product that is
                // zero or nearly so counts as parallel. Collinear segments also return 0 here.
                return rt;//　返り値は「0」
            }
            VECTOR2 v3 = p3 - p1;
            // t is the position along L1 and s along L2, each 0 at the start point and 1 at the
            // end. Example: p1=(0,0), p2=(2,0), p3=(1,-1), p4=(1,1) give k=-4 and v3=(1,-1), so
            // t=0.5 and s=0.5, the result is 1 and pp=(1,0).
            double t = (v3.y * l2.x - v3.x * l2.y) / k;//　媒介変数ｔの計算
            double s = (v3.y * l1.x - v3.x * l1.y) / k;//　媒介変数ｓの計算

            //　Ｌ1，Ｌ2上に両方にあるかの判定
            if (0 <= t && t <= 1 && 0 <= s && s <= 1)
            {
                rt = 1;//　返り値は「1」
            }
            else
            {
                // pp is still computed below, giving the crossing of the infinite lines even
                // though it lies outside at least one segment.
                rt = -1;//　返り値は「-1」
            }

            //　交点の座標を算出する。
            pp = p1 + t * l1;
            return rt;
        }
    }
}
