// Stand-in for the Unity engine's Color: an RGBA colour with float channels.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>An RGBA colour, channels usually in 0..1.</summary>
    public struct Color
    {
        /// <summary>Red channel.</summary>
        public float r;

        /// <summary>Green channel.</summary>
        public float g;

        /// <summary>Blue channel.</summary>
        public float b;

        /// <summary>Alpha (opacity) channel.</summary>
        public float a;

        /// <summary>Makes a colour from its four channels.</summary>
        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        /// <summary>Makes an opaque colour (a = 1).</summary>
        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = 1f;
        }

        /// <summary>Opaque black.</summary>
        public static Color black
        {
            get { return new Color(0f, 0f, 0f, 1f); }
        }

        /// <summary>Opaque white.</summary>
        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        /// <summary>Opaque red.</summary>
        public static Color red
        {
            get { return new Color(1f, 0f, 0f, 1f); }
        }

        /// <summary>Opaque green.</summary>
        public static Color green
        {
            get { return new Color(0f, 1f, 0f, 1f); }
        }

        /// <summary>Opaque blue.</summary>
        public static Color blue
        {
            get { return new Color(0f, 0f, 1f, 1f); }
        }

        /// <summary>Opaque yellow (1, 0.92, 0.016).</summary>
        public static Color yellow
        {
            get { return new Color(1f, 0.92f, 0.016f, 1f); }
        }

        /// <summary>Fully transparent black.</summary>
        public static Color clear
        {
            get { return new Color(0f, 0f, 0f, 0f); }
        }

        /// <summary>Multiplies all four channels by b.</summary>
        public static Color operator *(Color a, float b)
        {
            return new Color(a.r * b, a.g * b, a.b * b, a.a * b);
        }

        /// <summary>Multiplies channel by channel.</summary>
        public static Color operator *(Color a, Color b)
        {
            return new Color(a.r * b.r, a.g * b.g, a.b * b.b, a.a * b.a);
        }

        /// <summary>Adds channel by channel.</summary>
        public static Color operator +(Color a, Color b)
        {
            return new Color(a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a);
        }

        /// <summary>True when the colours are nearly equal.</summary>
        public static bool operator ==(Color lhs, Color rhs)
        {
            float dr = lhs.r - rhs.r, dg = lhs.g - rhs.g, db = lhs.b - rhs.b, da = lhs.a - rhs.a;
            return dr * dr + dg * dg + db * db + da * da < 1e-10f;
        }

        /// <summary>True when the colours are not nearly equal.</summary>
        public static bool operator !=(Color lhs, Color rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>Exact channel equality.</summary>
        public override bool Equals(object other)
        {
            if (!(other is Color))
            {
                return false;
            }
            Color c = (Color)other;
            return r.Equals(c.r) && g.Equals(c.g) && b.Equals(c.b) && a.Equals(c.a);
        }

        /// <summary>Hash of the channels.</summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(r, g, b, a);
        }

        /// <summary>Text like "RGBA(1.000, 0.000, 0.000, 1.000)".</summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }
}
