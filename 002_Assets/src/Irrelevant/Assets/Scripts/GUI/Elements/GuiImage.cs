// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>New-GUI image element (texture, colour, position; MainTexture sub-object).</summary>
    public class GuiImage : global::Irrelevant.Assets.Scripts.GUI.Elements.GuiElementBase
    {
        public GuiImageTexture MainTexture { get; set; }

        public void SetAbsolutePosition(global::UnityEngine.Vector2 p0, float p1)
        {
            throw new System.NotImplementedException();
        }

        public void SetElementPosition(global::UnityEngine.Vector2 p0, global::UnityEngine.Vector2 p1, float p2)
        {
            throw new System.NotImplementedException();
        }

        public void SetTexture(global::UnityEngine.Texture2D p0)
        {
            throw new System.NotImplementedException();
        }

        public void SetTextureColor(global::UnityEngine.Color p0)
        {
            throw new System.NotImplementedException();
        }
    }
}
