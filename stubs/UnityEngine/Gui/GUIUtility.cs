// Stand-in for the Unity engine's GUIUtility: GUI points inside groups and scroll views as screen points.
namespace UnityEngine
{
    /// <summary>Helpers of the immediate GUI</summary>
    public static class GUIUtility
    {
        /// <summary>The screen point (pixels from the top left) of a point given in the current group's coordinates</summary>
        public static Vector2 GUIToScreenPoint(Vector2 guiPoint)
        {
            return guiPoint + GUI.Origin;
        }
    }
}
