/*
 * Supplies double-precision 2D and 3D vectors with arithmetic, length, normalization, dot and
 * cross products, plus a plane record holding four coefficients. The vectors are mutable classes
 * with public fields. Every operator builds a new object, except the divide-by-zero and
 * zero-length cases, which hand back the input instance itself. Implicit conversions let a VECTOR2
 * and a VECTOR3 stand in for each other.
 */
using System;

namespace VALVONEX
{
    // double型
    public class Geometry
    {
        public Geometry()
        {
        }
    }


    //---------------------------------------------------
    //  BFC 2次元ベクトルクラス
    //---------------------------------------------------
    public class VECTOR2
    {
        /// <summary>
        /// Public mutable fields; because VECTOR2 is a class, assigning one variable to another
        /// shares the object, so changing x through one changes it for both.
        /// </summary>
        public double x, y;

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

        public static VECTOR2 operator /(VECTOR2 a, double b)
        {
            // Dividing by exactly 0.0 returns the same object a unchanged instead of producing
            // infinities.
            if (b != 0.0)
                return new VECTOR2(a.x / b, a.y / b);
            return a;
        }

        /// <summary>
        /// Drops z, so converting (1, 2, 5) gives (1, 2).
        /// </summary>
        public static implicit operator VECTOR2(VECTOR3 d)
        {
            return (new VECTOR2(d.x, d.y));
        }

        public double Length()
        {
            return Math.Sqrt(x * x + y * y);
        }

        public static double VectorLength(VECTOR2 v)
        {
            return v.Length();
        }

        // 正規化
        public VECTOR2 Normalize()
        {
            // Example: (3, 4) has length 5 and normalizes to (0.6, 0.8).
            var a = Length();
            if (a != 0.0)
                return this / a;
            // A zero vector comes back as this same instance, not a copy, so callers must not
            // assume a fresh object.
            return this;
        }

        // 正規化
        public static VECTOR2 NormalizeVector(VECTOR2 v)
        {
            return v.Normalize();
        }

        public static double Vec2Dot(VECTOR2 a, VECTOR2 b)
        {
            return (a.x * b.x + a.y * b.y);
        }

        /// <summary>
        /// Returns the z component of the 3D cross product, positive when b lies counterclockwise
        /// from a, e.g. (1,0)×(0,1) = 1.
        /// </summary>
        public static double Vec2Cross(VECTOR2 a, VECTOR2 b)
        {
            return (a.x * b.y - a.y * b.x);
        }


    }

    //---------------------------------------------------
    //  3次元ベクトルクラス
    //---------------------------------------------------
    public class VECTOR3
    {
        public double x, y, z;

        public VECTOR3(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public int Write(System.IO.Stream ws)
        {
            return 0;
        }

        //+ 演算
        public static VECTOR3 operator +(VECTOR3 a, VECTOR3 b)
        {
            return new VECTOR3(a.x + b.x, a.y + b.y, a.z + b.z);
        }


        public static VECTOR3 operator -(VECTOR3 a, VECTOR3 b)
        {
            return new VECTOR3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static VECTOR3 operator *(VECTOR3 a, double b)
        {
            return new VECTOR3(a.x * b, a.y * b, a.z * b);
        }


        public static VECTOR3 operator *(double a, VECTOR3 b)
        {
            return new VECTOR3(a * b.x, a * b.y, a * b.z);
        }

        public static VECTOR3 operator /(VECTOR3 a, double b)
        {
            if (b != 0.0)
                return new VECTOR3(a.x / b, a.y / b, a.z / b);
            return a;
        }

        public static implicit operator VECTOR3(VECTOR2 d)
        {
            // Adds z = 0, so a VECTOR2 converted to VECTOR3 and back is unchanged.
            return new VECTOR3(d.x, d.y, 0.0);
        }

        public double Length()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        public static double VectorLength(VECTOR3 v)
        {
            return v.Length();
        }

        // 正規化
        public VECTOR3 Normalize()
        {
            double a = Length();
            if (a != 0.0)
                return this / a;
            // Same zero-length rule as VECTOR2.Normalize: the instance itself is returned.
            return this;
        }

        // 正規化
        public static VECTOR3 NormalizeVector(VECTOR3 v)
        {
            return v.Normalize();
        }

        public static double Vec3Dot(VECTOR3 a, VECTOR3 b)
        {
            return (a.x * b.x + a.y * b.y + a.z * b.z);
        }

        public static VECTOR3 Vec3Cross(VECTOR3 a, VECTOR3 b)
        {
            // Right-handed cross product; e.g. (1,0,0)×(0,1,0) gives (0,0,1).
            var v = new VECTOR3(0.0, 0.0, 0.0)
            {
                x = a.y * b.z - a.z * b.y,
                y = a.z * b.x - a.x * b.z,
                z = a.x * b.y - a.y * b.x,
            };

            return v;
        }
    }

    public class PLANE3
    {
        /// <summary>
        /// Only stores the four coefficients; nothing here evaluates them.
        /// </summary>
        public double a, b, c, d;

        public PLANE3(double a, double b, double c, double d)
        {
            this.a = a;
            this.b = b;
            this.c = c;
            this.d = d;
        }
    }

}
