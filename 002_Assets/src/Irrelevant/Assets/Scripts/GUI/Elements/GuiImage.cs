using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// A texture alone; it can also be placed at a screen point, as markers over helicopters are.
    /// </summary>
    public class GuiImage : GuiElementBase
    {
        /// <summary>
        /// Centres the image on the screen point (pixels from the bottom left) at the given scale.
        /// </summary>
        public void SetAbsolutePosition(Vector2 position, float scale)
        {
            MainTexture.Scale = new Vector2(scale, scale);
            MainTexture.Position = position;
        }

        public void SetTexture(Texture2D texture)
        {
            MainTexture.Texture = texture;
        }
    }
}
