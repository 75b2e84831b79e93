// Stand-in for the Unity engine's Rect: a 2-D rectangle given by position and size.
namespace UnityEngine
{
    /// <summary>A rectangle: x, y of its minimum corner plus width and height.</summary>
    public struct Rect
    {
        /// <summary>Makes a rectangle from its minimum corner and size.</summary>
        public Rect(float left, float top, float width, float height)
        {
            x = left;
            y = top;
            this.width = width;
            this.height = height;
        }

        /// <summary>X of the minimum corner.</summary>
        public float x { get; set; }

        /// <summary>Y of the minimum corner.</summary>
        public float y { get; set; }

        /// <summary>Width.</summary>
        public float width { get; set; }

        /// <summary>Height.</summary>
        public float height { get; set; }

        /// <summary>Left edge.</summary>
        public float xMin
        {
            get { return x; }
        }

        /// <summary>Top (minimum y) edge; setting it keeps the bottom edge.</summary>
        public float yMin
        {
            get { return y; }
            set
            {
                height = yMax - value;
                y = value;
            }
        }

        /// <summary>Right edge.</summary>
        public float xMax
        {
            get { return x + width; }
        }

        /// <summary>Bottom (maximum y) edge; setting it changes the height.</summary>
        public float yMax
        {
            get { return y + height; }
            set { height = value - y; }
        }

        /// <summary>Centre point.</summary>
        public Vector2 center
        {
            get { return new Vector2(x + width / 2f, y + height / 2f); }
        }

        /// <summary>True when xMin &lt;= x &lt; xMax and yMin &lt;= y &lt; yMax.</summary>
        public bool Contains(Vector2 point)
        {
            return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
        }
    }
}
