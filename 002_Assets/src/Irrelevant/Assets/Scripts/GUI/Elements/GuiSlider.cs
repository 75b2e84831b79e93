using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// A bar placed by its left end that is drawn Slider times its full width (0 for none).
    /// </summary>
    public class GuiSlider : GuiElementBase
    {
        private float slider = 1f;

        public float Slider
        {
            get { return slider; }
            set
            {
                slider = value;
                UpdateLayout();
            }
        }

        public override void Init(GuiElementInitParameters parameters)
        {
            base.Init(parameters);
            MainTexture.Pivot = new Vector2(0, -1);
        }

        protected override void UpdateLayout()
        {
            base.UpdateLayout();
            MainTexture.Scale = new Vector2(ElementScale * Mathf.Max(0f, slider), ElementScale);
        }
    }
}
