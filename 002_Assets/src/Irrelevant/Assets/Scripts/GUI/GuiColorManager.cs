using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The colour of a player in the HUD, the chat and the statistics, taken by user id from a
    /// palette of ten, one a player of a full server.
    /// </summary>
    public static class GuiColorManager
    {
        private static readonly Color[] Colors =
        {
            new Color(1f, 0.25f, 0.25f), new Color(0.3f, 0.5f, 1f), new Color(0.3f, 1f, 0.3f), new Color(1f, 1f, 0.3f),
            new Color(1f, 0.6f, 0.2f), new Color(0.8f, 0.35f, 1f), new Color(0.3f, 1f, 1f), new Color(1f, 0.45f, 0.75f),
            new Color(0.65f, 0.85f, 0.3f), new Color(0.75f, 0.6f, 0.45f)
        };

        public static Color GetColorById(int id)
        {
            return Colors[Mathf.Abs(id) % Colors.Length];
        }
    }
}
