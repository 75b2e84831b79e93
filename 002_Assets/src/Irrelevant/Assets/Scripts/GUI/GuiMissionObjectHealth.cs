using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The health of the mission object last reported: a marker with the text above it, green for
    /// the own team and red for the enemy's, kept over the object on the screen while it is in
    /// front of the camera.
    /// </summary>
    public class GuiMissionObjectHealth
    {
        private GuiLabel label;

        private MissionObject target;

        private float scale;

        public void Init(float guiScale)
        {
            scale = guiScale;
        }

        public void UpdateHealth(MissionObject missionObject, string text)
        {
            if (label == null)
            {
                GuiManager.Instance.InitGuiElement(out label, new GuiElementInitParameters
                {
                    TexturePath = Texture.TargetObject,
                    FontPath = global::Assets.Scripts.Utils.GameFont.Gost24,
                    TextAnchor = TextAnchor.LowerCenter,
                });
            }

            target = missionObject;
            label.Text = text;
            label.SetTextureColor(missionObject.PlayerTeam == PlayerFactory.PlayerTeam
                ? new Color(0.2f, 1f, 0.2f, 0.6f)
                : new Color(1f, 0.2f, 0.2f, 0.6f));
            UpdateHealthPosition();
        }

        public void UpdateHealthPosition()
        {
            if (label == null || target == null || Camera.main == null)
            {
                return;
            }

            Vector3 point = Camera.main.WorldToScreenPoint(target.transform.position);
            label.Visible = point.z > 0;
            label.SetElementPosition((Vector2)point / scale, Vector2.zero, scale);
            label.SetLabelPosition((Vector2)point / scale + new Vector2(0, 24), Vector2.zero, scale);
        }
    }
}
