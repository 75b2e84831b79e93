// Stand-in for the Unity engine's Vector3: a 3-D vector with its maths computed for real.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>A 3-D vector (left-handed: x right, y up, z forward).</summary>
    public struct Vector3
    {
        /// <summary>X component.</summary>
        public float x;

        /// <summary>Y component.</summary>
        public float y;

        /// <summary>Z component.</summary>
        public float z;

        /// <summary>Makes a vector from its components.</summary>
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>(0, 0, 0).</summary>
        public static Vector3 zero
        {
            get { return new Vector3(0f, 0f, 0f); }
        }

        /// <summary>(1, 1, 1).</summary>
        public static Vector3 one
        {
            get { return new Vector3(1f, 1f, 1f); }
        }

        /// <summary>(0, 1, 0).</summary>
        public static Vector3 up
        {
            get { return new Vector3(0f, 1f, 0f); }
        }

        /// <summary>(0, -1, 0).</summary>
        public static Vector3 down
        {
            get { return new Vector3(0f, -1f, 0f); }
        }

        /// <summary>(0, 0, 1).</summary>
        public static Vector3 forward
        {
            get { return new Vector3(0f, 0f, 1f); }
        }

        /// <summary>(0, 0, -1).</summary>
        public static Vector3 back
        {
            get { return new Vector3(0f, 0f, -1f); }
        }

        /// <summary>(1, 0, 0).</summary>
        public static Vector3 right
        {
            get { return new Vector3(1f, 0f, 0f); }
        }

        /// <summary>Length of the vector.</summary>
        public float magnitude
        {
            get { return (float)Math.Sqrt((double)x * x + (double)y * y + (double)z * z); }
        }

        /// <summary>Squared length of the vector.</summary>
        public float sqrMagnitude
        {
            get { return x * x + y * y + z * z; }
        }

        /// <summary>The vector scaled to length 1, or zero if it is too short.</summary>
        public Vector3 normalized
        {
            get
            {
                float mag = magnitude;
                if (mag > 1e-5f)
                {
                    return new Vector3(x / mag, y / mag, z / mag);
                }
                return zero;
            }
        }

        /// <summary>Distance between two points.</summary>
        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        /// <summary>Unsigned angle in degrees (0..180) between two vectors.</summary>
        public static float Angle(Vector3 from, Vector3 to)
        {
            double denominator = Math.Sqrt(((double)from.x * from.x + (double)from.y * from.y + (double)from.z * from.z)
                * ((double)to.x * to.x + (double)to.y * to.y + (double)to.z * to.z));
            if (denominator < 1e-15)
            {
                return 0f;
            }
            double cos = ((double)from.x * to.x + (double)from.y * to.y + (double)from.z * to.z) / denominator;
            cos = Math.Max(-1.0, Math.Min(1.0, cos));
            return (float)(Math.Acos(cos) * 180.0 / Math.PI);
        }

        /// <summary>Linear blend from a to b, t clamped to 0..1.</summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        /// <summary>Dot product.</summary>
        public static float Dot(Vector3 lhs, Vector3 rhs)
        {
            return lhs.x * rhs.x + lhs.y * rhs.y + lhs.z * rhs.z;
        }

        /// <summary>Cross product.</summary>
        public static Vector3 Cross(Vector3 lhs, Vector3 rhs)
        {
            return new Vector3(
                lhs.y * rhs.z - lhs.z * rhs.y,
                lhs.z * rhs.x - lhs.x * rhs.z,
                lhs.x * rhs.y - lhs.y * rhs.x);
        }

        /// <summary>
        /// Turns current's direction toward target's by at most maxRadiansDelta radians and moves
        /// its length toward target's by at most maxMagnitudeDelta.
        /// </summary>
        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
        {
            double currentLength = current.magnitude;
            double targetLength = target.magnitude;
            if (currentLength < 1e-5 || targetLength < 1e-5)
            {
                // No direction to turn: move straight toward the target.
                Vector3 delta = target - current;
                float distance = delta.magnitude;
                if (distance <= maxMagnitudeDelta || distance == 0f)
                {
                    return target;
                }
                return current + delta / distance * maxMagnitudeDelta;
            }

            double cx = current.x / currentLength, cy = current.y / currentLength, cz = current.z / currentLength;
            double tx = target.x / targetLength, ty = target.y / targetLength, tz = target.z / targetLength;
            double cos = Math.Max(-1.0, Math.Min(1.0, cx * tx + cy * ty + cz * tz));
            double angle = Math.Acos(cos);

            double dx, dy, dz;
            if (angle <= maxRadiansDelta)
            {
                dx = tx;
                dy = ty;
                dz = tz;
            }
            else
            {
                // Axis of the turn: perpendicular to both directions.
                double ax = cy * tz - cz * ty;
                double ay = cz * tx - cx * tz;
                double az = cx * ty - cy * tx;
                double axisLength = Math.Sqrt(ax * ax + ay * ay + az * az);
                if (axisLength < 1e-9)
                {
                    // Parallel or opposite: pick any axis perpendicular to current.
                    if (Math.Abs(cx) < 0.9)
                    {
                        ax = 0.0;
                        ay = cz;
                        az = -cy;
                    }
                    else
                    {
                        ax = -cz;
                        ay = 0.0;
                        az = cx;
                    }
                    axisLength = Math.Sqrt(ax * ax + ay * ay + az * az);
                }
                ax /= axisLength;
                ay /= axisLength;
                az /= axisLength;

                // Rodrigues' rotation of current about the axis (axis is perpendicular to current).
                double s = Math.Sin(maxRadiansDelta);
                double c = Math.Cos(maxRadiansDelta);
                double kx = ay * cz - az * cy;
                double ky = az * cx - ax * cz;
                double kz = ax * cy - ay * cx;
                dx = cx * c + kx * s;
                dy = cy * c + ky * s;
                dz = cz * c + kz * s;
            }

            double length;
            if (Math.Abs(targetLength - currentLength) <= maxMagnitudeDelta)
            {
                length = targetLength;
            }
            else
            {
                length = currentLength + Math.Sign(targetLength - currentLength) * maxMagnitudeDelta;
            }
            return new Vector3((float)(dx * length), (float)(dy * length), (float)(dz * length));
        }

        /// <summary>Adds component-wise.</summary>
        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        /// <summary>Subtracts component-wise.</summary>
        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        /// <summary>Negates.</summary>
        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x, -a.y, -a.z);
        }

        /// <summary>Scales by d.</summary>
        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        /// <summary>Scales by d.</summary>
        public static Vector3 operator *(float d, Vector3 a)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        /// <summary>Divides by d.</summary>
        public static Vector3 operator /(Vector3 a, float d)
        {
            return new Vector3(a.x / d, a.y / d, a.z / d);
        }

        /// <summary>True when the vectors are nearly equal.</summary>
        public static bool operator ==(Vector3 lhs, Vector3 rhs)
        {
            float dx = lhs.x - rhs.x;
            float dy = lhs.y - rhs.y;
            float dz = lhs.z - rhs.z;
            return dx * dx + dy * dy + dz * dz < 1e-10f;
        }

        /// <summary>True when the vectors are not nearly equal.</summary>
        public static bool operator !=(Vector3 lhs, Vector3 rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>Exact component equality.</summary>
        public override bool Equals(object other)
        {
            if (!(other is Vector3))
            {
                return false;
            }
            Vector3 v = (Vector3)other;
            return x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
        }

        /// <summary>Hash of the components.</summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, z);
        }

        /// <summary>Text like "(1.0, 2.0, 3.0)".</summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }
}
