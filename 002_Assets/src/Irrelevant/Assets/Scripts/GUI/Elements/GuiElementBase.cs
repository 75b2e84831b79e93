// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>Abstract base of new-GUI elements (prefab-based MonoBehaviour): Init(GuiElementInitParameters), Visible.</summary>
    public abstract class GuiElementBase : UnityBehaviour
    {
        public void Init(global::Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters p0)
        {
            throw new System.NotImplementedException();
        }

        public bool Visible { get; set; }
    }
}
