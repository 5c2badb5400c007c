/*
 * Provides double and float 2D vectors, a float 3D vector, and a segment intersection test built
 * on the double 2D type. All vectors are mutable classes with public fields; the arithmetic
 * operators return new instances, except division by zero, which returns the operand itself.
 * Implicit conversions move between 2D and 3D, adding z = 0 or dropping z, so a 3D-to-2D-to-3D
 * round trip loses z.
 */
using System;

namespace VALVONEX
{
    public class Geometry
    {
    }
    /// <summary>
    /// A reference type, so assigning one VECTOR2 to another shares the instance, and changing x or
    /// y through one name is seen through the other.
    /// </summary>
    public class VECTOR2
    {
        public double x;
        public double y;
        public VECTOR2(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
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
        /// A zero divisor returns a itself, not a copy, so callers get back the same object they
        /// passed in.
        /// </summary>
        public static VECTOR2 operator /(VECTOR2 a, double b)
        {
            if (b != 0.0)
            {
                return new VECTOR2(a.x / b, a.y / b);
            }
            else
            {
                return a;
            }
        }
        /// <summary>
        /// Keeps only x and y of the 3D value.
        /// </summary>
        public static implicit operator VECTOR2(VECTOR3 d)
        {
            return new VECTOR2(d.x, d.y);
        }

        /// <summary>
        /// ベクトルの長さ。原点からの距離に使用する
        /// </summary>
        /// <returns></returns>
        public double Length()
        {
            return Math.Sqrt(x * x + y * y);
        }
        public static double VectorLength(VECTOR2 v)
        {
            return v.Length();
        }

        /// <summary>
        /// A zero-length vector is returned as is, the same instance, not a unit vector.
        /// </summary>
        public VECTOR2 Normalize()
        {
            double length = Length();
            if (length != 0)
            {
                return this / length;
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

        public static double Vec2Dot(VECTOR2 a, VECTOR2 b)
        {
            return (a.x * b.x) + (a.y * b.y);
        }
        /// <summary>
        /// The z component of the 3D cross product: positive when b turns counterclockwise from a,
        /// for example (1,0) and (0,1) give 1, and 0 when the two are parallel.
        /// </summary>
        public static double Vec2Cross(VECTOR2 a, VECTOR2 b)
        {
            return (a.x * b.y) - (a.y * b.x);
        }
    }
    public class Geomath
    {
        /// <summary>
        /// 交点
        /// </summary>
        /// <param name="p1">線１点から</param>
        /// <param name="p2">線１点まで</param>
        /// <param name="p3">線２点から</param>
        /// <param name="p4">線２点まで</param>
        /// <param name="pp">交点</param>
        /// <returns>-1:交点なし、0:平行で交点なし、1:線の交点</returns>
        public static int Intersection(VECTOR2 p1, VECTOR2 p2, VECTOR2 p3, VECTOR2 p4, ref VECTOR2 pp)
        {
            // pp is always replaced, so the caller's original object is never changed; on a return
            // of 0 it stays (0,0).
            pp = new VECTOR2(0, 0);
            int i = 0;
            double a = 0;
            VECTOR2 d1 = p2 - p1;   //ﾍﾞｸﾄﾙＡ
            VECTOR2 d2 = p4 - p3;   //ﾍﾞｸﾄﾙＢ
            // a is the 2D cross product of the direction vectors with its sign reversed, and it is
            // also the denominator for both parameters below.
            a = d1.y * d2.x - d1.x * d2.y;
            // float.Epsilon is the smallest positive float, so only an exactly or almost exactly
            // zero determinant counts as parallel; segments that are nearly parallel go on with a
            // very large t1 and t2.
            if (Math.Abs(a) <= float.Epsilon)
            {
                return 0;
            }
            VECTOR2 d3 = p3 - p1;
            // t1 is the position along p1→p2 and t2 along p3→p4. For example, p1=(0,0), p2=(2,2),
            // p3=(0,2), p4=(2,0) gives a=8, d3=(0,2), t1=4/8=0.5 and t2=0.5.
            double t1 = (d3.y * d2.x - d3.x * d2.y) / a;
            double t2 = (d3.y * d1.x - d3.x * d1.y) / a;
            // Both parameters must lie in [0,1], endpoints included, for the crossing to lie on
            // both segments.
            if ((0 <= t1 && t1 <= 1) && (0 <= t2 && t2 <= 1))
            {
                i = 1;
            }
            else
            {
                i = -1;
            }
            // pp is set even when -1 is returned, and it then holds where the extended lines
            // cross. In the example, pp = (0,0) + 0.5·(2,2) = (1,1).
            pp = p1 + t1 * d1;
            return i;
        }
    }
    public class VECTOR2F
    {
        public float x;
        public float y;
        public VECTOR2F(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
        /// <summary>
        /// Narrows the doubles to float, so precision beyond about seven digits is lost.
        /// </summary>
        public VECTOR2F(double x, double y)
        {
            this.x = (float)x;
            this.y = (float)y;
        }
        public VECTOR2F(VECTOR2 v2)
        {
            x = (float)(v2.x);
            y = (float)(v2.y);
        }
        public VECTOR2F(VECTOR2F v2)
        {
            x = v2.x;
            y = v2.y;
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
            if (b != 0.0)
            {
                return new VECTOR2F(a.x / b, a.y / b);
            }
            else
            {
                return a;
            }
        }
        /// <summary>
        /// Drops z, the reverse of the VECTOR3F conversion from VECTOR2F.
        /// </summary>
        public static implicit operator VECTOR2F(VECTOR3F d)
        {
            return new VECTOR2F(d.x, d.y);
        }

        /// <summary>
        /// ベクトルの長さ。原点からの距離に使用する
        /// </summary>
        /// <returns></returns>
        public float Length()
        {
            return (float)Math.Sqrt(x * x + y * y);
        }
        public static float VectorLength(VECTOR2F v)
        {
            return v.Length();
        }

        public VECTOR2F Normalize()
        {
            float length = Length();
            if (length != 0)
            {
                return this / length;
            }
            else
            {
                return this;
            }
        }
        public static VECTOR2F NormalizeVector(VECTOR2F v)
        {
            return v.Normalize();
        }

        public static float Vec2Dot(VECTOR2F a, VECTOR2F b)
        {
            return (a.x * b.x) + (a.y * b.y);
        }
        public static float Vec2Cross(VECTOR2F a, VECTOR2F b)
        {
            return (a.x * b.y) - (a.y * b.x);
        }

    }
    /// <summary>
    /// The 3D float vector with the same copy-on-operation and zero-divisor rules as the 2D types.
    /// </summary>
    public class VECTOR3F
    {
        public float x;
        public float y;
        public float z;
        public VECTOR3F(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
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
            if (b != 0.0)
            {
                return new VECTOR3F(a.x / b, a.y / b, a.z / b);
            }
            else
            {
                return a;
            }
        }
        /// <summary>
        /// Lifts a 2D value into the z = 0 plane.
        /// </summary>
        public static implicit operator VECTOR3F(VECTOR2F d)
        {
            return new VECTOR3F(d.x, d.y, 0);
        }

        /// <summary>
        /// ベクトルの長さ。原点からの距離に使用する
        /// </summary>
        /// <returns></returns>
        public float Length()
        {
            return (float)Math.Sqrt(x * x + y * y + z * z);
        }
        public static float VectorLength(VECTOR3F v)
        {
            return v.Length();
        }

        public VECTOR3F Normalize()
        {
            float length = Length();
            if (length != 0)
            {
                return this / length;
            }
            else
            {
                return this;
            }
        }
        public static VECTOR3F NormalizeVector(VECTOR3F v)
        {
            return v.Normalize();
        }

        public static float Vec3Dot(VECTOR3F a, VECTOR3F b)
        {
            return (a.x * b.x) + (a.y * b.y) + (a.z * b.z);
        }
        /// <summary>
        /// Right-handed cross product; for example, (1,0,0) × (0,1,0) gives (0,0,1), and parallel
        /// inputs give the zero vector.
        /// </summary>
        public static VECTOR3F Vec3Cross(VECTOR3F a, VECTOR3F b)
        {
            VECTOR3F v = new VECTOR3F(0, 0, 0);
            v.x = (a.y * b.z) - (a.z * b.y);
            v.y = (a.z * b.x) - (a.x * b.z);
            v.z = (a.x * b.y) - (a.y * b.x);
            return v;
        }
    }
}
