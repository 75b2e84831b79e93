// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>New-GUI text label element.</summary>
    public class GuiLabel : global::Irrelevant.Assets.Scripts.GUI.Elements.GuiElementBase
    {
        public void SetElementPosition(global::UnityEngine.Vector2 p0, global::UnityEngine.Vector2 p1, float p2)
        {
            throw new System.NotImplementedException();
        }

        public void SetLabelColor(global::UnityEngine.Color p0)
        {
            throw new System.NotImplementedException();
        }

        public void SetLabelPosition(global::UnityEngine.Vector2 p0, global::UnityEngine.Vector2 p1, float p2)
        {
            throw new System.NotImplementedException();
        }

        public void SetTextureColor(global::UnityEngine.Color p0)
        {
            throw new System.NotImplementedException();
        }

        public string Text { get; set; }
    }
}
