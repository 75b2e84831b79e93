// Stand-in for the Unity engine's Vector2: a 2-D vector with its maths computed for real.
using System;

namespace UnityEngine
{
    /// <summary>A 2-D vector.</summary>
    public struct Vector2
    {
        /// <summary>X component.</summary>
        public float x;

        /// <summary>Y component.</summary>
        public float y;

        /// <summary>Makes a vector from its components.</summary>
        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>(0, 0).</summary>
        public static Vector2 zero
        {
            get { return new Vector2(0f, 0f); }
        }

        /// <summary>(1, 1).</summary>
        public static Vector2 one
        {
            get { return new Vector2(1f, 1f); }
        }

        /// <summary>(1, 0).</summary>
        public static Vector2 right
        {
            get { return new Vector2(1f, 0f); }
        }

        /// <summary>(0, 1).</summary>
        public static Vector2 up
        {
            get { return new Vector2(0f, 1f); }
        }

        /// <summary>Length of the vector.</summary>
        public float magnitude
        {
            get { return (float)Math.Sqrt((double)x * x + (double)y * y); }
        }

        /// <summary>The vector scaled to length 1, or zero if it is too short.</summary>
        public Vector2 normalized
        {
            get
            {
                float mag = magnitude;
                if (mag > 1e-5f)
                {
                    return new Vector2(x / mag, y / mag);
                }
                return zero;
            }
        }

        /// <summary>Distance between two points.</summary>
        public static float Distance(Vector2 a, Vector2 b)
        {
            return (a - b).magnitude;
        }

        /// <summary>Adds component-wise.</summary>
        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        /// <summary>Subtracts component-wise.</summary>
        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        /// <summary>Negates.</summary>
        public static Vector2 operator -(Vector2 a)
        {
            return new Vector2(-a.x, -a.y);
        }

        /// <summary>Scales by d.</summary>
        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }

        /// <summary>Divides by d.</summary>
        public static Vector2 operator /(Vector2 a, float d)
        {
            return new Vector2(a.x / d, a.y / d);
        }

        /// <summary>True when the vectors are nearly equal.</summary>
        public static bool operator ==(Vector2 lhs, Vector2 rhs)
        {
            float dx = lhs.x - rhs.x;
            float dy = lhs.y - rhs.y;
            return dx * dx + dy * dy < 1e-10f;
        }

        /// <summary>True when the vectors are not nearly equal.</summary>
        public static bool operator !=(Vector2 lhs, Vector2 rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>Drops z.</summary>
        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        /// <summary>Adds z = 0.</summary>
        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }

        /// <summary>Exact component equality.</summary>
        public override bool Equals(object other)
        {
            if (!(other is Vector2))
            {
                return false;
            }
            Vector2 v = (Vector2)other;
            return x.Equals(v.x) && y.Equals(v.y);
        }

        /// <summary>Hash of the components.</summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(x, y);
        }
    }
}
