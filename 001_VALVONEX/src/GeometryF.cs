/*
 * Single-precision counterpart of VECTOR2, with constructors that narrow double inputs or copy
 * another VECTOR2F. Arithmetic, normalization and the dot and cross products follow the same rules
 * as the double version, including handing back the operand itself when dividing by zero.
 */
using System;

namespace VALVONEX
{
    public class GeometryF
    {
    }

    public class VECTOR2F
    {
        public float x;
        public float y;

        public VECTOR2F(float x, float y)
        {
            this.x = x; this.y = y;
        }
        /// <summary>
        /// Casting to float rounds each component to about seven significant digits.
        /// </summary>
        public VECTOR2F(double x, double y)
        {
            this.x = (float)x; this.y = (float)y;
        }
        public VECTOR2F(VECTOR2 v2)
        {
            this.x = (float)v2.x; this.y = (float)v2.y;
        }
        /// <summary>
        /// Copies the components into a new, independent instance.
        /// </summary>
        public VECTOR2F(VECTOR2F v2)
        {
            this.x = v2.x; this.y = v2.y;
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

        /// <summary>
        /// Division by zero returns the same instance, not a copy.
        /// </summary>
        public static VECTOR2F operator /(VECTOR2F a, float b)
        {
            if (b != 0)
            {
                return new VECTOR2F(a.x / b, a.y / b);
            }
            else
            {
                return a;
            }
        }

        /// <summary>
        /// Keeps only the x and y of the VECTOR3F.
        /// </summary>
        public static implicit operator VECTOR2F(VECTOR3F d)
        {
            return new VECTOR2F(d.x, d.y);
        }

        public float Length()
        {
            // Squares in float, takes the root in double through Math.Sqrt, then casts back to
            // float.
            return (float)Math.Sqrt(this.x * this.x + this.y * this.y);
        }

        public static float VectorLength(VECTOR2F v)
        {
            return v.Length();
        }

        /// <summary>
        /// 単位ベクトル求める
        /// </summary>
        /// <returns></returns>
        public VECTOR2F Normalize()
        {
            // A zero-length vector comes back unchanged as the same instance.
            float len = this.Length();
            if (len != 0)
            {
                return this / len;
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

        /// <summary>
        /// ベクトルの内積
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static float Vec2Dot(VECTOR2F a, VECTOR2F b)
        {
            return a.x * b.x + a.y * b.y;
        }

        /// <summary>
        /// ベクトルの外積(Z成分)
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static float Vec2Cross(VECTOR2F a, VECTOR2F b)
        {
            return (a.x * b.y - a.y * b.x);
        }
    }

}
