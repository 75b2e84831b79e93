// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>New-GUI button element.</summary>
    public class GuiButton : global::Irrelevant.Assets.Scripts.GUI.Elements.GuiElementBase
    {
        public bool IsPressed { get; set; }

        public void SetTextureColor(global::UnityEngine.Color p0)
        {
            throw new System.NotImplementedException();
        }
    }
}
