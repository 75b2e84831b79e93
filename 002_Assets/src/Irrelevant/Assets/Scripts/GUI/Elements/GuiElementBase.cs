using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// Base of the HUD elements made from the GUI prefabs: Init builds the element's texture and
    /// places it, centred on its Align point moved by Position times the scale. Hidden elements are
    /// neither drawn nor pressed.
    /// </summary>
    public abstract class GuiElementBase : UnityBehaviour
    {
        private bool visible = true;

        private Vector2 elementPosition;

        private Vector2 elementAlign;

        protected float ElementScale { get; private set; }

        /// <summary>
        /// True while the element is visible and the left mouse button or a finger is down on it.
        /// </summary>
        public bool IsPressed
        {
            get
            {
                if (!visible)
                {
                    return false;
                }

                Rect rect = MainTexture.ScreenRect;
                if (Input.GetMouseButton(0) && RectHelper.IsMouseInRect(Input.mousePosition, rect))
                {
                    return true;
                }

                foreach (Touch touch in Input.touches)
                {
                    if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && RectHelper.IsTouchInRect(touch, rect))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public GuiImageTexture MainTexture { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                OnVisibleChanged();
            }
        }

        public virtual void Init(GuiElementInitParameters parameters)
        {
            MainTexture = new GuiImageTexture(Transform, parameters.TexturePath, parameters.Width, parameters.Height);
            MainTexture.TextureColor = parameters.TextuteColor;
            SetElementPosition(parameters.Position, parameters.Align, parameters.Scale);
        }

        public void SetElementPosition(Vector2 position, Vector2 align, float scale)
        {
            elementPosition = position;
            elementAlign = align;
            ElementScale = scale;
            UpdateLayout();
        }

        public void SetTextureColor(Color color)
        {
            MainTexture.TextureColor = color;
        }

        /// <summary>
        /// The screen point, in pixels from the bottom left, of a layout position.
        /// </summary>
        protected static Vector2 ScreenPoint(Vector2 position, Vector2 align, float scale)
        {
            return new Vector2(align.x * Screen.width + position.x * scale, align.y * Screen.height + position.y * scale);
        }

        protected virtual void UpdateLayout()
        {
            MainTexture.Scale = new Vector2(ElementScale, ElementScale);
            MainTexture.Position = ScreenPoint(elementPosition, elementAlign, ElementScale);
        }

        protected virtual void OnVisibleChanged()
        {
            MainTexture.Visible = visible;
        }
    }
}
