// Stand-in for the Unity engine's Mathf: float maths helpers computed for real with System.Math.
using System;

namespace UnityEngine
{
    /// <summary>Float maths helpers.</summary>
    public struct Mathf
    {
        /// <summary>The number pi as a float.</summary>
        public const float PI = (float)Math.PI;

        /// <summary>Multiply degrees by this to get radians.</summary>
        public const float Deg2Rad = PI / 180f;

        /// <summary>Multiply radians by this to get degrees.</summary>
        public const float Rad2Deg = 180f / PI;

        /// <summary>Absolute value.</summary>
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        /// <summary>Absolute value.</summary>
        public static int Abs(int value)
        {
            return Math.Abs(value);
        }

        /// <summary>Smallest integer not below f.</summary>
        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }

        /// <summary>Largest whole number not above f.</summary>
        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }

        /// <summary>Largest integer not above f.</summary>
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }

        /// <summary>Nearest integer; halves go to the even one.</summary>
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        /// <summary>Limits value to the range min..max.</summary>
        public static float Clamp(float value, float min, float max)
        {
            if (value < min)
            {
                return min;
            }
            if (value > max)
            {
                return max;
            }
            return value;
        }

        /// <summary>Limits value to the range min..max.</summary>
        public static int Clamp(int value, int min, int max)
        {
            if (value < min)
            {
                return min;
            }
            if (value > max)
            {
                return max;
            }
            return value;
        }

        /// <summary>Limits value to the range 0..1.</summary>
        public static float Clamp01(float value)
        {
            return Clamp(value, 0f, 1f);
        }

        /// <summary>Cosine of an angle in radians.</summary>
        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }

        /// <summary>Sine of an angle in radians.</summary>
        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        /// <summary>Angle in radians whose tangent is y/x.</summary>
        public static float Atan2(float y, float x)
        {
            return (float)Math.Atan2(y, x);
        }

        /// <summary>Linear blend from a to b, t clamped to 0..1.</summary>
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }

        /// <summary>The larger of two values.</summary>
        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }

        /// <summary>The larger of two values.</summary>
        public static int Max(int a, int b)
        {
            return a > b ? a : b;
        }

        /// <summary>The smaller of two values.</summary>
        public static float Min(float a, float b)
        {
            return a < b ? a : b;
        }

        /// <summary>f raised to the power p.</summary>
        public static float Pow(float f, float p)
        {
            return (float)Math.Pow(f, p);
        }

        /// <summary>1 when f is zero or positive, otherwise -1.</summary>
        public static float Sign(float f)
        {
            return f >= 0f ? 1f : -1f;
        }
    }
}
