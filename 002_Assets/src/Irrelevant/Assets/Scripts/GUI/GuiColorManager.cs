// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>Maps a player/user id to a display colour.</summary>
    public static class GuiColorManager
    {
        public static global::UnityEngine.Color GetColorById(int p0)
        {
            throw new System.NotImplementedException();
        }
    }
}
