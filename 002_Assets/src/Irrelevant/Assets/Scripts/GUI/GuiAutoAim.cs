using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The sight of the guided missile over its target: four corner sectors close in on the target
    /// as the lock timer runs from 0 to 1, and turn red once the target is taken. With no target,
    /// or one behind the camera, nothing is drawn.
    /// </summary>
    public class GuiAutoAim
    {
        /// <summary>
        /// Layout units from the target to each sector when locked, and added at timer 0.
        /// </summary>
        private const float LockedSpread = 20f;
        private const float OpenSpread = 60f;

        private static readonly string[] SectorTextures = { Texture.AimSector1, Texture.AimSector2, Texture.AimSector3, Texture.AimSector4 };

        private readonly GuiImage[] sectors = new GuiImage[SectorTextures.Length];

        private readonly float scale;

        private bool visible = true;

        private bool hasTarget;

        public GuiAutoAim(float scale)
        {
            this.scale = scale;
            for (int i = 0; i < sectors.Length; i++)
            {
                GuiManager.Instance.InitGuiElement(out sectors[i], new GuiElementInitParameters { TexturePath = SectorTextures[i] });
            }

            ShowSectors();
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                ShowSectors();
            }
        }

        /// <summary>
        /// Sectors 1 to 4 sit top left, top right, bottom right and bottom left of the target.
        /// </summary>
        public void UpdateAutoAimPosition(Helicopter target, float timer, bool isTaken)
        {
            hasTarget = target != null && target.Model != null && target.Model.Body != null && Camera.main != null;
            if (hasTarget)
            {
                Vector3 point = Camera.main.WorldToScreenPoint(target.Model.Body.position);
                hasTarget = point.z > 0;
                float spread = (LockedSpread + OpenSpread * (1f - Mathf.Clamp01(timer))) * scale;
                Color color = isTaken ? new Color(1f, 0.2f, 0.2f, 0.7f) : new Color(0.5f, 0.5f, 0.5f, 0.5f);
                for (int i = 0; i < sectors.Length; i++)
                {
                    Vector2 corner = new Vector2(i == 0 || i == 3 ? -1f : 1f, i < 2 ? 1f : -1f);
                    sectors[i].SetAbsolutePosition((Vector2)point + corner * spread, scale);
                    sectors[i].SetTextureColor(color);
                }
            }

            ShowSectors();
        }

        private void ShowSectors()
        {
            foreach (GuiImage sector in sectors)
            {
                sector.Visible = visible && hasTarget;
            }
        }
    }
}
