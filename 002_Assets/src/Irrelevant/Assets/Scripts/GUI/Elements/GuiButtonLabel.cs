// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>New-GUI button with a text label and counter.</summary>
    public class GuiButtonLabel : global::Irrelevant.Assets.Scripts.GUI.Elements.GuiElementBase
    {
        public bool IsPressed { get; set; }

        public void SetCount(int p0, int p1)
        {
            throw new System.NotImplementedException();
        }

        public void SetTextureColor(global::UnityEngine.Color p0)
        {
            throw new System.NotImplementedException();
        }

        public void SetTexturePath(string p0)
        {
            throw new System.NotImplementedException();
        }

        public string Text { get; set; }
    }
}
