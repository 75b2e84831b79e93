// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>New-GUI slider element.</summary>
    public class GuiSlider : global::Irrelevant.Assets.Scripts.GUI.Elements.GuiElementBase
    {
        public void SetElementPosition(global::UnityEngine.Vector2 p0, global::UnityEngine.Vector2 p1, float p2)
        {
            throw new System.NotImplementedException();
        }

        public float Slider { get; set; }
    }
}
