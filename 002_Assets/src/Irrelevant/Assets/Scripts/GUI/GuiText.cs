// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>Text component instantiated from a prefab by GuiTextManager (must be a Component).</summary>
    public class GuiText : UnityBehaviour
    {
        public void Init(string p0, global::UnityEngine.TextAlignment p1, global::UnityEngine.TextAnchor p2, global::UnityEngine.Vector2 p3, global::UnityEngine.Color p4, bool p5, global::UnityEngine.Font p6, float p7)
        {
            throw new System.NotImplementedException();
        }
    }
}
