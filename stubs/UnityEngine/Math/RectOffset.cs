// Stand-in for the Unity engine's RectOffset: integer edge offsets of a rectangle.
using System;

namespace UnityEngine
{
    /// <summary>Offsets of the four edges of a rectangle.</summary>
    public class RectOffset
    {
        /// <summary>Left edge offset.</summary>
        public int left { get; set; }

        /// <summary>Right edge offset.</summary>
        public int right { get; set; }

        /// <summary>Top edge offset.</summary>
        public int top { get; set; }

        /// <summary>Bottom edge offset.</summary>
        public int bottom { get; set; }

        /// <summary>All offsets zero.</summary>
        public RectOffset()
        {
        }

        /// <summary>Sets the four offsets.</summary>
        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }
    }
}
