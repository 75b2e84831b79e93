using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// One flat texture of an element, drawn by a GUITexture on a child object. Position is a screen
    /// point in pixels from the bottom left; Pivot says where that point lies on the texture, in
    /// half sizes from its bottom left corner, so (-1,-1) centres the texture on it. A fully
    /// transparent texture is not drawn.
    /// </summary>
    public class GuiImageTexture
    {
        private readonly GUITexture guiTexture;

        private readonly Vector2 fixedSize;

        private Vector2 position;

        private Vector2 scale = Vector2.one;

        private Vector2 pivot = -Vector2.one;

        private bool visible = true;

        public GuiImageTexture(Transform parent, string texturePath, int width, int height)
        {
            GameObject holder = new GameObject(texturePath);
            holder.transform.parent = parent;
            guiTexture = holder.AddComponent<GUITexture>();
            fixedSize = new Vector2(width, height);
            Texture = (Texture2D)UnityEngine.Resources.Load(texturePath, typeof(Texture2D));
        }

        public Texture2D Texture
        {
            get { return (Texture2D)guiTexture.texture; }
            set
            {
                guiTexture.texture = value;
                Apply();
            }
        }

        public Vector2 Position
        {
            get { return position; }
            set
            {
                position = value;
                Apply();
            }
        }

        public Vector2 Scale
        {
            get { return scale; }
            set
            {
                scale = value;
                Apply();
            }
        }

        public Color TextureColor
        {
            get { return guiTexture.color; }
            set
            {
                guiTexture.color = value;
                Apply();
            }
        }

        public Vector2 Pivot
        {
            get { return pivot; }
            set
            {
                pivot = value;
                Apply();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Apply();
            }
        }

        /// <summary>
        /// Where the texture is drawn, in pixels from the top left.
        /// </summary>
        public Rect ScreenRect
        {
            get { return guiTexture.pixelInset; }
        }

        private void Apply()
        {
            float width = (fixedSize.x > 0 || Texture == null ? fixedSize.x : Texture.width) * scale.x;
            float height = (fixedSize.y > 0 || Texture == null ? fixedSize.y : Texture.height) * scale.y;
            float left = position.x + pivot.x * width * 0.5f;
            float bottom = position.y + pivot.y * height * 0.5f;
            guiTexture.pixelInset = new Rect(left, Screen.height - bottom - height, width, height);
            guiTexture.enabled = visible && guiTexture.color.a > 0;
        }
    }
}
