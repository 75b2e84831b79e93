// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>In-game target marker drawn over an enemy helicopter.</summary>
    public class GuiTarget
    {
        public GuiTarget(object p0, object p1)
        {
            throw new System.NotImplementedException();
        }

        public void Destroy()
        {
            throw new System.NotImplementedException();
        }

        public void MoveToBounds(ref global::UnityEngine.Transform p0, global::UnityEngine.Rect p1)
        {
            throw new System.NotImplementedException();
        }

        public void Update()
        {
            throw new System.NotImplementedException();
        }
    }
}
