using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// A button with a text, as the fire buttons with their ammunition. A second texture, when
    /// given, rises from the button's bottom edge to show the count against its maximum.
    /// </summary>
    public class GuiButtonLabel : GuiLabel
    {
        private GuiImageTexture secondTexture;

        private float fill = 1f;

        public override void Init(GuiElementInitParameters parameters)
        {
            base.Init(parameters);
            if (parameters.SecondTexturePath != null)
            {
                secondTexture = new GuiImageTexture(Transform, parameters.SecondTexturePath, parameters.Width, parameters.Height);
                secondTexture.TextureColor = parameters.TextuteColor;
                secondTexture.Pivot = new Vector2(-1, 0);
                UpdateLayout();
            }
        }

        /// <summary>
        /// Shows the count; a maximum not yet known (0 or less) leaves the gauge full.
        /// </summary>
        public void SetCount(int count, int maxCount)
        {
            Text = count.ToString();
            fill = maxCount > 0 ? Mathf.Clamp01((float)count / maxCount) : 1f;
            UpdateLayout();
        }

        public void SetTexturePath(string texturePath)
        {
            MainTexture.Texture = (Texture2D)UnityEngine.Resources.Load(texturePath, typeof(Texture2D));
            UpdateLayout();
        }

        protected override void UpdateLayout()
        {
            base.UpdateLayout();
            if (secondTexture != null)
            {
                secondTexture.Scale = new Vector2(ElementScale, ElementScale * fill);
                secondTexture.Position = MainTexture.Position - new Vector2(0, MainTexture.ScreenRect.height * 0.5f);
            }
        }

        protected override void OnVisibleChanged()
        {
            base.OnVisibleChanged();
            if (secondTexture != null)
            {
                secondTexture.Visible = Visible;
            }
        }
    }
}
