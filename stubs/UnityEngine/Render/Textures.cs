// Stand-in for the Unity engine's textures: a size and a filter mode, no pixels (missing art is a blank 64×64 placeholder).
namespace UnityEngine
{
    /// <summary>A picture: here only its size, 64×64 unless set</summary>
    public abstract class Texture : Object
    {
        /// <summary>Width in pixels</summary>
        public int width { get; set; } = 64;

        /// <summary>Height in pixels</summary>
        public int height { get; set; } = 64;

        /// <summary>How the texture is sampled</summary>
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
    }

    /// <summary>A texture loaded from an image; the host sets its size</summary>
    public class Texture2D : Texture
    {
    }

    /// <summary>A texture a camera draws into</summary>
    public class RenderTexture : Texture
    {
        /// <summary>A render texture of the given size; the depth-buffer bits are not kept</summary>
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>How a texture is sampled</summary>
    public enum FilterMode
    {
        Point,
        Bilinear
    }
}
