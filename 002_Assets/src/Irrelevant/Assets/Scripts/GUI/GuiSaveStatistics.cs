/*
 * Shows a three-row rescue tally (in fire, in helicopter, saved), each row made of a caption label
 * and a number label, plus a separate progress slider near the bottom center. Init creates the
 * slider hidden; the labels are created on the first SetSaveStatistics call. Visible affects only
 * the labels, while ShowSaveSlider controls the slider on its own.
 */
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
	class GuiSaveStatistics
	{
        private GuiLabel[] names;

        private GuiLabel[] points;

        private GuiSlider slider;

        private bool enabled = true;

        public bool Visible
        {
            get
            {
                return enabled;
            }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    ShowOrHideGuiElements(enabled);
                }
            }
        }

        /// <summary>
        /// Destroys every created caption and number label; the slider is left in place.
        /// </summary>
        public void DisableSaveStatistics()
	    {
            if (names != null)
            {
                foreach (GuiLabel nameLabel in names)
                {
                    UnityEngine.Object.Destroy(nameLabel.gameObject);
                }
            }
            if (points != null)
            {
                foreach (GuiLabel pointLabel in points)
                {
                    UnityEngine.Object.Destroy(pointLabel.gameObject);
                }
            }
	    }

        /// <summary>
        /// The slider is anchored at the bottom center, shifted 25 units left and 50 up, and starts
        /// hidden.
        /// </summary>
        public void Init(float guiScale)
        {
            GuiElementInitParameters initParams = new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui rating slider",
                Align = new Vector2(0.5f, 0),
                Position = new Vector2(-25, 50f),
                Width = 150,
                Height = 15,
                TextuteColor = new Color(0.2f, 1f, 0.2f, 0.5f)
            };

            GuiManager.Instance.InitGuiElement(out slider, initParams);
            slider.Visible = false;
        }

        /// <summary>
        /// The value is passed through unchanged; nothing happens before Init has created the
        /// slider.
        /// </summary>
        public void SetSaveSlider(float sliderPercentage)
        {
            if (slider != null)
            {
                slider.Slider = sliderPercentage;
            }
        }

        /// <summary>
        /// Creates the labels on first use, then writes the three counts in row order.
        /// </summary>
        public void SetSaveStatistics(int inFire, int inHelicopter, int saved)
        {
            if (names == null || points == null)
            {
                InitRatings();
            }
            points[0].Text = inFire.ToString();
            points[1].Text = inHelicopter.ToString();
            points[2].Text = saved.ToString();
        }

        public void ShowSaveSlider(bool isShow)
        {
            if (slider != null)
            {
                slider.Visible = isShow;
            }
        }

        /// <summary>
        /// Builds three rows 30 units apart. Caption text starts at x 18, and the number text is
        /// centered at x 170 on the same row.
        /// </summary>
        private void InitRatings()
        {
            names = new GuiLabel[3];
            points = new GuiLabel[3];

            for (int i = 0; i < names.Length; i++)
            {
                GuiLabel nameLabel;

                GuiElementInitParameters initParams = new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui player name",
                    TextuteColor = new Color(0.5f, 0.5f, 0.5f, 1),
                    Position = new Vector2(103, -111 - 30 * i),
                    Align = new Vector2(0, 1),
                    FontPath = global::Assets.Scripts.Utils.GameFont.Gost24,
                    TextAnchor = TextAnchor.LowerLeft,
                    TextPosition = new Vector2(18, -126 - 30 * i),
                    TextColor = Color.black,
                };
                GuiManager.Instance.InitGuiElement(out nameLabel, initParams);
                names[i] = nameLabel;

                // Number labels reuse the caption texture with zero alpha, so only their text
                // shows.
                initParams = new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui player name",
                    TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0),
                    Position = new Vector2(103, -111 - 30 * i),
                    Align = new Vector2(0, 1),
                    FontPath = global::Assets.Scripts.Utils.GameFont.Gost24,
                    TextAnchor = TextAnchor.LowerCenter,
                    TextPosition = new Vector2(170, -126 - 30 * i),
                    TextColor = Color.black,
                };
                GuiManager.Instance.InitGuiElement(out nameLabel, initParams);
                points[i] = nameLabel;
            }

            names[0].Text = "In fire";
            names[1].Text = "In helicopter";
            names[2].Text = "Saved";
        }

        /// <summary>
        /// Null slots are skipped, and the save slider is not touched.
        /// </summary>
        private void ShowOrHideGuiElements(bool isShow)
        {
            if (points != null)
            {
                foreach (GuiLabel ratingLabel in points)
                {
                    if (ratingLabel != null)
                    {
                        ratingLabel.Visible = isShow;
                    }
                }
            }
            if (names != null)
            {
                foreach (GuiLabel nameLabel in names)
                {
                    if (nameLabel != null)
                    {
                        nameLabel.Visible = isShow;
                    }
                }
            }
        }
	}
}
