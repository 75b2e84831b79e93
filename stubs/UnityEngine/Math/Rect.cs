// Stand-in for the Unity engine's Rect: a 2-D rectangle given by position and size.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>A rectangle: x, y of its minimum corner plus width and height.</summary>
    public struct Rect
    {
        private float m_X;
        private float m_Y;
        private float m_Width;
        private float m_Height;

        /// <summary>Makes a rectangle from its minimum corner and size.</summary>
        public Rect(float left, float top, float width, float height)
        {
            m_X = left;
            m_Y = top;
            m_Width = width;
            m_Height = height;
        }

        /// <summary>X of the minimum corner.</summary>
        public float x
        {
            get { return m_X; }
            set { m_X = value; }
        }

        /// <summary>Y of the minimum corner.</summary>
        public float y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        /// <summary>Width.</summary>
        public float width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        /// <summary>Height.</summary>
        public float height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        /// <summary>Left edge; setting it keeps the right edge.</summary>
        public float xMin
        {
            get { return m_X; }
            set
            {
                float oldXMax = xMax;
                m_X = value;
                m_Width = oldXMax - m_X;
            }
        }

        /// <summary>Top (minimum y) edge; setting it keeps the bottom edge.</summary>
        public float yMin
        {
            get { return m_Y; }
            set
            {
                float oldYMax = yMax;
                m_Y = value;
                m_Height = oldYMax - m_Y;
            }
        }

        /// <summary>Right edge; setting it changes the width.</summary>
        public float xMax
        {
            get { return m_X + m_Width; }
            set { m_Width = value - m_X; }
        }

        /// <summary>Bottom (maximum y) edge; setting it changes the height.</summary>
        public float yMax
        {
            get { return m_Y + m_Height; }
            set { m_Height = value - m_Y; }
        }

        /// <summary>Centre point.</summary>
        public Vector2 center
        {
            get { return new Vector2(m_X + m_Width / 2f, m_Y + m_Height / 2f); }
        }

        /// <summary>True when xMin &lt;= x &lt; xMax and yMin &lt;= y &lt; yMax.</summary>
        public bool Contains(Vector2 point)
        {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }

        /// <summary>As Contains(Vector2), ignoring z.</summary>
        public bool Contains(Vector3 point)
        {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }

        /// <summary>True when all four values are equal.</summary>
        public static bool operator ==(Rect lhs, Rect rhs)
        {
            return lhs.m_X == rhs.m_X && lhs.m_Y == rhs.m_Y && lhs.m_Width == rhs.m_Width && lhs.m_Height == rhs.m_Height;
        }

        /// <summary>True when any value differs.</summary>
        public static bool operator !=(Rect lhs, Rect rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>Exact value equality.</summary>
        public override bool Equals(object other)
        {
            if (!(other is Rect))
            {
                return false;
            }
            Rect r = (Rect)other;
            return m_X.Equals(r.m_X) && m_Y.Equals(r.m_Y) && m_Width.Equals(r.m_Width) && m_Height.Equals(r.m_Height);
        }

        /// <summary>Hash of the values.</summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(m_X, m_Y, m_Width, m_Height);
        }

        /// <summary>Text like "(x:10.00, y:20.00, width:30.00, height:40.00)".</summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})",
                m_X, m_Y, m_Width, m_Height);
        }
    }
}
