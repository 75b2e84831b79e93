// Stand-in for the Unity engine's Color: an RGBA colour with float channels.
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

        /// <summary>Multiplies all four channels by b.</summary>
        public static Color operator *(Color a, float b)
        {
            return new Color(a.r * b, a.g * b, a.b * b, a.a * b);
        }
    }
}
