using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>
    /// The score of a duel at the top centre: the own side's under the first team's emblem, the
    /// enemy's under the second's; kills show as counts, ratings with their sign. Shown from
    /// SetRatings until DisableRatings, while Visible.
    /// </summary>
    public class GuiDeathmatchRatings
    {
        private GuiLabel selfLabel;

        private GuiLabel enemyLabel;

        private bool visible = true;

        private bool isSet;

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                ShowLabels();
            }
        }

        /// <summary>
        /// Builds the hidden labels; the GUI scale reaches them through GuiManager.InitGuiElement.
        /// </summary>
        public void Init(float guiScale)
        {
            selfLabel = CreateLabel(Texture.Team1, -60);
            enemyLabel = CreateLabel(Texture.Team2, 60);
            ShowLabels();
        }

        public void SetRatings(int selfRating, int enemyRating, bool isFrags)
        {
            string format = isFrags ? "0" : "+0;-0;0";
            selfLabel.Text = selfRating.ToString(format);
            enemyLabel.Text = enemyRating.ToString(format);
            isSet = true;
            ShowLabels();
        }

        public void DisableRatings()
        {
            isSet = false;
            ShowLabels();
        }

        private void ShowLabels()
        {
            if (selfLabel != null)
            {
                selfLabel.Visible = enemyLabel.Visible = visible && isSet;
            }
        }

        private static GuiLabel CreateLabel(string texturePath, float x)
        {
            GuiLabel label;
            GuiManager.Instance.InitGuiElement(out label, new GuiElementInitParameters
            {
                TexturePath = texturePath,
                Position = new Vector2(x, -40),
                Align = new Vector2(0.5f, 1),
                FontPath = global::Assets.Scripts.Utils.GameFont.Gost36,
                TextAnchor = TextAnchor.UpperCenter,
                TextPosition = new Vector2(x, -72),
            });
            return label;
        }
    }
}
