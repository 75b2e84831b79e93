// Stand-in for the Unity engine's Quaternion: a rotation with its maths computed for real.
using System;

namespace UnityEngine
{
    /// <summary>A rotation as a unit quaternion (x, y, z vector part, w scalar part).</summary>
    public struct Quaternion
    {
        /// <summary>X of the vector part.</summary>
        public float x;

        /// <summary>Y of the vector part.</summary>
        public float y;

        /// <summary>Z of the vector part.</summary>
        public float z;

        /// <summary>Scalar part.</summary>
        public float w;

        /// <summary>Makes a quaternion from its components.</summary>
        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>No rotation.</summary>
        public static Quaternion identity
        {
            get { return new Quaternion(0f, 0f, 0f, 1f); }
        }

        /// <summary>Rotation by z, then x, then y degrees about those axes.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            double half = Math.PI / 360.0;
            double sx = Math.Sin(x * half), cx = Math.Cos(x * half);
            double sy = Math.Sin(y * half), cy = Math.Cos(y * half);
            double sz = Math.Sin(z * half), cz = Math.Cos(z * half);

            // Product qy * qx * qz written out.
            return new Quaternion(
                (float)(cy * sx * cz + sy * cx * sz),
                (float)(sy * cx * cz - cy * sx * sz),
                (float)(cy * cx * sz - sy * sx * cz),
                (float)(cy * cx * cz + sy * sx * sz));
        }

        /// <summary>Rotation by euler.z, then euler.x, then euler.y degrees.</summary>
        public static Quaternion Euler(Vector3 euler)
        {
            return Euler(euler.x, euler.y, euler.z);
        }

        /// <summary>The rotation as Euler angles in degrees, each in 0..360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                double n = (double)x * x + (double)y * y + (double)z * z + (double)w * w;
                if (n < 1e-20)
                {
                    return Vector3.zero;
                }
                double s = 2.0 / n;

                // Rotation matrix entries used below (row, column).
                double m00 = 1.0 - s * ((double)y * y + (double)z * z);
                double m02 = s * ((double)x * z + (double)w * y);
                double m10 = s * ((double)x * y + (double)w * z);
                double m11 = 1.0 - s * ((double)x * x + (double)z * z);
                double m12 = s * ((double)y * z - (double)w * x);
                double m20 = s * ((double)x * z - (double)w * y);
                double m22 = 1.0 - s * ((double)x * x + (double)y * y);

                // The matrix is Ry * Rx * Rz, so m12 = -sin(ax) and (m02, m22) = cos(ax) * (sin(ay), cos(ay)).
                double cosX = Math.Sqrt(m02 * m02 + m22 * m22);
                double ax = Math.Atan2(-m12, cosX);
                double ay;
                double az;
                if (cosX > 1e-6)
                {
                    ay = Math.Atan2(m02, m22);
                    az = Math.Atan2(m10, m11);
                }
                else
                {
                    // Looking straight up or down: y and z turn about the same axis; put it all in y.
                    ay = Math.Atan2(-m20, m00);
                    az = 0.0;
                }
                return new Vector3(ToDegrees0To360(ax), ToDegrees0To360(ay), ToDegrees0To360(az));
            }
            set
            {
                this = Euler(value.x, value.y, value.z);
            }
        }

        /// <summary>Rotation whose forward is along forward and whose up is as near upwards as possible.</summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            double fLength = Math.Sqrt((double)forward.x * forward.x + (double)forward.y * forward.y + (double)forward.z * forward.z);
            if (fLength < 1e-10)
            {
                return identity;
            }
            double fx = forward.x / fLength, fy = forward.y / fLength, fz = forward.z / fLength;

            // right = upwards x forward
            double rx = upwards.y * fz - upwards.z * fy;
            double ry = upwards.z * fx - upwards.x * fz;
            double rz = upwards.x * fy - upwards.y * fx;
            double rLength = Math.Sqrt(rx * rx + ry * ry + rz * rz);
            if (rLength < 1e-10)
            {
                // upwards is parallel to forward (or zero): turn forward along the shortest arc.
                return FromForward(fx, fy, fz);
            }
            rx /= rLength;
            ry /= rLength;
            rz /= rLength;

            // up = forward x right
            double ux = fy * rz - fz * ry;
            double uy = fz * rx - fx * rz;
            double uz = fx * ry - fy * rx;

            // Matrix columns are right, up, forward.
            return FromMatrix(rx, ux, fx, ry, uy, fy, rz, uz, fz);
        }

        /// <summary>Rotation whose forward is along forward, with up as near Vector3.up as possible.</summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            return LookRotation(forward, Vector3.up);
        }

        /// <summary>Spherical blend from a to b along the shortest path, t clamped to 0..1.</summary>
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            double tt = Mathf.Clamp01(t);
            double ax = a.x, ay = a.y, az = a.z, aw = a.w;
            double bx = b.x, by = b.y, bz = b.z, bw = b.w;
            double cos = ax * bx + ay * by + az * bz + aw * bw;
            if (cos < 0.0)
            {
                cos = -cos;
                bx = -bx;
                by = -by;
                bz = -bz;
                bw = -bw;
            }

            double wa;
            double wb;
            if (cos > 0.9999)
            {
                wa = 1.0 - tt;
                wb = tt;
            }
            else
            {
                double angle = Math.Acos(Math.Min(1.0, cos));
                double sin = Math.Sin(angle);
                wa = Math.Sin((1.0 - tt) * angle) / sin;
                wb = Math.Sin(tt * angle) / sin;
            }

            double rx = wa * ax + wb * bx;
            double ry = wa * ay + wb * by;
            double rz = wa * az + wb * bz;
            double rw = wa * aw + wb * bw;
            double length = Math.Sqrt(rx * rx + ry * ry + rz * rz + rw * rw);
            if (length < 1e-20)
            {
                return identity;
            }
            return new Quaternion((float)(rx / length), (float)(ry / length), (float)(rz / length), (float)(rw / length));
        }

        /// <summary>Rotation of angle degrees about axis.</summary>
        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            double length = Math.Sqrt((double)axis.x * axis.x + (double)axis.y * axis.y + (double)axis.z * axis.z);
            if (length < 1e-10)
            {
                return identity;
            }
            double half = angle * Math.PI / 360.0;
            double s = Math.Sin(half) / length;
            return new Quaternion((float)(axis.x * s), (float)(axis.y * s), (float)(axis.z * s), (float)Math.Cos(half));
        }

        /// <summary>The opposite rotation.</summary>
        public static Quaternion Inverse(Quaternion rotation)
        {
            double n = (double)rotation.x * rotation.x + (double)rotation.y * rotation.y
                + (double)rotation.z * rotation.z + (double)rotation.w * rotation.w;
            if (n < 1e-20)
            {
                return rotation;
            }
            return new Quaternion(
                (float)(-rotation.x / n),
                (float)(-rotation.y / n),
                (float)(-rotation.z / n),
                (float)(rotation.w / n));
        }

        /// <summary>Combines rotations: rhs is applied first, then lhs.</summary>
        public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
        {
            return new Quaternion(
                lhs.w * rhs.x + lhs.x * rhs.w + lhs.y * rhs.z - lhs.z * rhs.y,
                lhs.w * rhs.y + lhs.y * rhs.w + lhs.z * rhs.x - lhs.x * rhs.z,
                lhs.w * rhs.z + lhs.z * rhs.w + lhs.x * rhs.y - lhs.y * rhs.x,
                lhs.w * rhs.w - lhs.x * rhs.x - lhs.y * rhs.y - lhs.z * rhs.z);
        }

        /// <summary>Rotates point by rotation.</summary>
        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            // v' = v + 2w (q x v) + 2 q x (q x v), with q the vector part.
            float qx = rotation.x, qy = rotation.y, qz = rotation.z, qw = rotation.w;
            float tx = 2f * (qy * point.z - qz * point.y);
            float ty = 2f * (qz * point.x - qx * point.z);
            float tz = 2f * (qx * point.y - qy * point.x);
            return new Vector3(
                point.x + qw * tx + (qy * tz - qz * ty),
                point.y + qw * ty + (qz * tx - qx * tz),
                point.z + qw * tz + (qx * ty - qy * tx));
        }

        private static float ToDegrees0To360(double radians)
        {
            double degrees = radians * 180.0 / Math.PI;
            degrees %= 360.0;
            if (degrees < 0.0)
            {
                degrees += 360.0;
            }
            float result = (float)degrees;
            if (result >= 360f || result == 0f)
            {
                // Also turns -0 into 0.
                result = 0f;
            }
            return result;
        }

        private static Quaternion FromForward(double fx, double fy, double fz)
        {
            // Shortest arc from (0, 0, 1) to (fx, fy, fz).
            if (fz < -0.999999)
            {
                return new Quaternion(0f, 1f, 0f, 0f);
            }
            double w = 1.0 + fz;
            double qx = -fy;
            double qy = fx;
            double length = Math.Sqrt(w * w + qx * qx + qy * qy);
            return new Quaternion((float)(qx / length), (float)(qy / length), 0f, (float)(w / length));
        }

        private static Quaternion FromMatrix(
            double m00, double m01, double m02,
            double m10, double m11, double m12,
            double m20, double m21, double m22)
        {
            double trace = m00 + m11 + m22;
            double qx, qy, qz, qw;
            if (trace > 0.0)
            {
                double s = Math.Sqrt(trace + 1.0) * 2.0;
                qw = 0.25 * s;
                qx = (m21 - m12) / s;
                qy = (m02 - m20) / s;
                qz = (m10 - m01) / s;
            }
            else if (m00 > m11 && m00 > m22)
            {
                double s = Math.Sqrt(1.0 + m00 - m11 - m22) * 2.0;
                qw = (m21 - m12) / s;
                qx = 0.25 * s;
                qy = (m01 + m10) / s;
                qz = (m02 + m20) / s;
            }
            else if (m11 > m22)
            {
                double s = Math.Sqrt(1.0 + m11 - m00 - m22) * 2.0;
                qw = (m02 - m20) / s;
                qx = (m01 + m10) / s;
                qy = 0.25 * s;
                qz = (m12 + m21) / s;
            }
            else
            {
                double s = Math.Sqrt(1.0 + m22 - m00 - m11) * 2.0;
                qw = (m10 - m01) / s;
                qx = (m02 + m20) / s;
                qy = (m12 + m21) / s;
                qz = 0.25 * s;
            }
            double length = Math.Sqrt(qx * qx + qy * qy + qz * qz + qw * qw);
            return new Quaternion((float)(qx / length), (float)(qy / length), (float)(qz / length), (float)(qw / length));
        }
    }
}
