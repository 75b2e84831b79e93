/*
 * Draws the in-match player HUD: a ranked column of per-player rating bars with name labels,
 * optional per-team total bars, screen-space markers over enemy helicopters, and a radar of enemy
 * positions. Callers pass the current rating list to UpdateRatingTable. It rebuilds the bars
 * whenever the list size changes, then lays them out row by row. When IsShowTeams is set, it
 * instead groups the rows by team with the leading team first. Enemy markers and radar dots are
 * rebuilt only when the enemy set changes, and separate per-frame calls reposition them. Init must
 * run first because it stores the GUI scale that every layout call uses; Visible toggles every
 * element except the enemy markers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Irrelevant.Assets.Scripts.GUI.Elements;
using Irrelevant.Assets.Scripts.World.Players;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{
    public class GuiPlayersRating
    {
        private const int MaxPlayersCount = 10;

        /// <summary>
        /// When set before InitSliders, the two team total bars are also created, and
        /// UpdateRatingTable switches to the grouped team layout whenever this is true at call
        /// time.
        /// </summary>
        public bool IsShowTeams;

        /// <summary>
        /// Enemies the screen markers were last built for; entry i matches indicatorsArrow[i].
        /// </summary>
        private List<Helicopter> enemyIndicators;

        /// <summary>
        /// Enemies the radar dots were last built for; entry i matches radarPoints[i].
        /// </summary>
        private List<Helicopter> radarHelicopters;

        private GuiImage[] indicatorsArrow;

        private GuiImage[] radarPoints;

        private GuiImage radarBackround;

        private GuiLabel[] names;

        /// <summary>
        /// Maps a player's UserId to the index of their bar in sliders and their label in names.
        /// </summary>
        private Dictionary<int, int> playersSliders;

        private float scale;

        private GuiSlider[] sliders;

        private GuiSlider[] teamSliders;

        /// <summary>
        /// Backing field for Visible; it starts true, so newly created elements are shown.
        /// </summary>
        private bool enabled = true;

        private GuiImage victimIndicator;

        private Helicopter mineHelicopter;

        /// <summary>
        /// Setting a different value pushes it to all tracked elements; assigning the current value
        /// does nothing.
        /// </summary>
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
        /// Fetched from PlayerFactory on first use and cached; while the factory returns null, the
        /// lookup is retried on every access.
        /// </summary>
        private Helicopter MineHelicopter
        {
            get
            {
                if (mineHelicopter == null)
                {
                    mineHelicopter = PlayerFactory.GetMineHelicopter();
                }

                return mineHelicopter;
            }
        }

        /// <summary>
        /// Stores the scale used by every later positioning call, then creates the victim indicator
        /// anchored at the top-left corner with a fully transparent tint.
        /// </summary>
        public void Init(float guiScale)
        {
            scale = guiScale;

            GuiElementInitParameters parameters = new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui team 1",
                TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0),
                Position = new Vector2(0, 1),
                Align = new Vector2(0, 1),
            };
            GuiManager.Instance.InitGuiElement(out victimIndicator, parameters);
        }

        /// <summary>
        /// Destroys any previous bars and labels, then creates one bar and one name label per rated
        /// player found in the helicopter dictionary. Players without a helicopter get no elements,
        /// and while the local helicopter is unknown nothing is created at all. Adding the same
        /// UserId twice makes Dictionary.Add throw.
        /// </summary>
        public void InitSliders(List<KeyValuePair<int, RatingRecord>> playersRating)
        {
            if (sliders != null)
            {
                foreach (GuiSlider slider in sliders)
                {
                    if (slider != null)
                    {
                        UnityEngine.Object.Destroy(slider.gameObject);
                    }
                }
            }
            if (names != null)
            {
                foreach (GuiLabel nameLabel in names)
                {
                    if (nameLabel != null)
                    {
                        UnityEngine.Object.Destroy(nameLabel.gameObject);
                    }
                }
            }

            // Sized to the whole list rather than the number of created elements, so
            // UpdateRatingTable can detect a change in player count by comparing lengths; unused
            // slots stay null at the end.
            sliders = new GuiSlider[playersRating.Count];
            names = new GuiLabel[playersRating.Count];

            playersSliders = new Dictionary<int, int>();

            int playerIndex = 0;
            Dictionary<int, Helicopter> helicopters = PlayerFactory.GetHelicoptersDictionary();
            Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();
            foreach (var kvp in playersRating)
            {
                GuiSlider slider;
                GuiLabel ratingLabel;

                Helicopter helicopter;
                helicopters.TryGetValue(kvp.Key, out helicopter);
                if (helicopter != null && mineHelicopter != null)
                {
                    // Each bar takes the player's identity color at 35% opacity.
                    Color sliderColor = GuiColorManager.GetColorById(helicopter.UserId);
                    sliderColor.a = 0.35f;

                    GuiElementInitParameters initParams = new GuiElementInitParameters
                    {
                        TexturePath = "Textures/ggui rating slider",
                        Width = 156,
                        Height = 7,
                        TextuteColor = sliderColor
                    };
                    GuiManager.Instance.InitGuiElement(out slider, initParams);

                    initParams = new GuiElementInitParameters
                    {
                        TexturePath = "Textures/ggui player name 1",
                        TextuteColor = new Color(0.5f, 0.5f, 0.5f, 1),
                        Position = new Vector2(0, 0),
                        Align = new Vector2(0, 1),
                        FontPath = global::Assets.Scripts.Utils.GameFont.Gost24,
                        TextAnchor = TextAnchor.MiddleLeft,
                        TextPosition = new Vector2(0, 0),
                        TextColor = new Color(0, 0, 0, 0.5f),
                    };
                    // The local player's label uses its own highlighted texture.
                    if (helicopter.UserId == mineHelicopter.UserId)
                    {
                        initParams.TexturePath = "Textures/ggui player name on";
                    }
                    else
                    {
                        initParams.TexturePath = "Textures/ggui player name";
                    }
                    GuiManager.Instance.InitGuiElement(out ratingLabel, initParams);

                    sliders[playerIndex] = slider;
                    names[playerIndex] = ratingLabel;
                    // playerIndex only advances when elements are created, so indices stay packed
                    // from zero.
                    playersSliders.Add(helicopter.UserId, playerIndex);

                    ratingLabel.Text = string.Format("{0}", helicopter.UserName);

                    playerIndex++;
                }
            }

            if (IsShowTeams)
            {
                // Team bars are rebuilt together with the player bars.
                InitTeamSpliders(playersRating);
            }

            // New elements take the current visibility, so a hidden HUD stays hidden after a
            // rebuild.
            ShowOrHideGuiElements(Visible);
        }

        /// <summary>
        /// Stores the new enemy list and rebuilds the markers only if the count changed or a
        /// remembered enemy is missing from the new list; otherwise the old markers are kept.
        /// Example: old ids {3,5} to new ids {5,3} needs no rebuild, while {3,5} to {3,7} does.
        /// </summary>
        public void UpdateEnemyIndicators(List<Helicopter> enemies)
        {
            bool needRecreate = false;
            if (enemyIndicators != null && enemyIndicators.Count == enemies.Count)
            {
                foreach (var helicopter in enemyIndicators)
                {
                    bool founded = false;
                    foreach (var enemyHelicopter in enemies)
                    {
                        if (helicopter.UserId == enemyHelicopter.UserId)
                        {
                            founded = true;
                            break;
                        }
                    }
                    if (!founded)
                    {
                        needRecreate = true;
                        break;
                    }
                }
            }
            else
            {
                needRecreate = true;
            }
            // The list is stored whether or not a rebuild follows, so position updates read the
            // latest list.
            enemyIndicators = enemies;

            if (!needRecreate)
            {
                return;
            }

            // Old markers are destroyed before one new marker is created for each enemy in the new
            // list.
            if (indicatorsArrow != null)
            {
                foreach (var indicator in indicatorsArrow)
                {
                    UnityEngine.Object.DestroyObject(indicator.gameObject);
                }
            }

            indicatorsArrow = new GuiImage[enemyIndicators.Count];

            for (int i = 0; i < enemyIndicators.Count; i++)
            {
                GuiImage indicator;
                Color sliderColor = GuiColorManager.GetColorById(enemyIndicators[i].UserId);
                sliderColor.a = 0.35f;

                GuiElementInitParameters initParams = new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui target",
                    TextuteColor = sliderColor
                };

                GuiManager.Instance.InitGuiElement(out indicator, initParams);

                indicatorsArrow[i] = indicator;
            }

            // Places the fresh markers right away instead of waiting for the next position update.
            UpdateEnemyIndicatorsPosition();
        }

        /// <summary>
        /// Places each marker above its enemy on screen and shrinks it with distance from the local
        /// helicopter. Enemies without a model body are skipped, so their markers keep their
        /// previous state.
        /// </summary>
        public void UpdateEnemyIndicatorsPosition()
        {
            if (enemyIndicators != null && indicatorsArrow != null)
            {
                for (int i = 0; i < enemyIndicators.Count; i++)
                {
                    Helicopter enemyHelicopter = enemyIndicators[i];
                    if (enemyHelicopter.Model != null && enemyHelicopter.Model.Body != null)
                    {
                        Vector3 worldPoint = enemyHelicopter.Model.Body.position; 

                        float distance = Vector3.Distance(Helicopter.MinePosition, enemyHelicopter.Model.Body.position);
                        // Falls linearly from 1 at zero distance to 0 at 3000 units or more.
                        // Example: at 1500 units koef is 0.5, so the marker is drawn at half scale
                        // and raised 5 pixels.
                        float koef = Mathf.Clamp01(1 - (distance / 3000f));
                        indicatorsArrow[i].Visible = true;
                        // The world point is lifted 10 units before projection, and the resulting
                        // screen point is then raised a further 10 pixels times koef.
                        indicatorsArrow[i].SetAbsolutePosition(
                            (Vector2)(Camera.main.WorldToScreenPoint(worldPoint + Vector3.up * 10) +
                            Vector3.up * 10 * koef), scale * koef);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless the radar upgrade is installed or a training session is loaded.
        /// Otherwise it applies the same change test as UpdateEnemyIndicators to decide whether to
        /// rebuild the dots, and it creates the radar background once, on first use.
        /// </summary>
        public void UpdateRadar(List<Helicopter> enemies)
        {
            bool needRecreate = false;
            if (!UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Radar) && !PlayerFactory.IsTrainingLoaded)
            {
                return;
            }

            if (radarHelicopters != null && radarHelicopters.Count == enemies.Count)
            {
                foreach (var helicopter in radarHelicopters)
                {
                    bool founded = false;
                    foreach (var enemyHelicopter in enemies)
                    {
                        if (helicopter.UserId == enemyHelicopter.UserId)
                        {
                            founded = true;
                            break;
                        }
                    }
                    if (!founded)
                    {
                        needRecreate = true;
                        break;
                    }
                }
            }
            else
            {
                needRecreate = true;
            }

            // Stored even when no rebuild follows, so UpdateRadarPosition reads the latest list.
            radarHelicopters = enemies;

            if (!needRecreate)
            {
                return;
            }

            if (radarPoints != null)
            {
                foreach (var indicator in radarPoints)
                {
                    UnityEngine.Object.DestroyObject(indicator.gameObject);
                }
            }

            radarPoints = new GuiImage[radarHelicopters.Count];

            for (int i = 0; i < radarHelicopters.Count; i++)
            {
                GuiImage indicator;
                Color sliderColor = GuiColorManager.GetColorById(radarHelicopters[i].UserId);
                sliderColor.a = 0.35f;

                GuiElementInitParameters initParams = new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui team 1",
                    TextuteColor = sliderColor
                };

                // Dots are not shown here; UpdateRadarPosition makes each one visible when it
                // places it.
                GuiManager.Instance.InitGuiElement(out indicator, initParams);

                radarPoints[i] = indicator;
            }

            // The background persists across rebuilds, and its position matches the radar center
            // used in UpdateRadarPosition.
            if (radarBackround == null)
            {
                GuiElementInitParameters initParams = new GuiElementInitParameters
                {
                    TexturePath = "Textures/ggui radar",
                    Align = new Vector2(1, 1),
                    Position = new Vector2(-90, -165),
                };

                GuiManager.Instance.InitGuiElement(out radarBackround, initParams);
            }
        }

        /// <summary>
        /// Runs only while the radar background is visible, so hiding the HUD also freezes the
        /// dots.
        /// </summary>
        public void UpdateRadarPosition()
        {
            if (radarHelicopters != null && radarPoints != null && MineHelicopter != null && MineHelicopter.Model != null &&
                MineHelicopter.Model.BodyObject != null && radarBackround != null && radarBackround.Visible)
            {
                Vector3 myForward = MineHelicopter.Model.BodyObject.forward;
                Vector3 myRight = MineHelicopter.Model.BodyObject.right;
                // Both axes are flattened so bearings are compared on the horizontal plane only.
                myForward.y = 0f;
                myRight.y = 0f;

                Vector2 radarCenter = new Vector2(-90f, -165f);

                for (int i = 0; i < radarHelicopters.Count; i++)
                {
                    Helicopter enemyHelicopter = radarHelicopters[i];
                    if (enemyHelicopter.Model != null && enemyHelicopter.Model.Body != null)
                    {
                        Vector3 direction = enemyHelicopter.Model.Body.position - Helicopter.MinePosition;
                        direction.y = 0;

                        // Vector3.Angle is unsigned (0 to 180), so the angle to the right axis
                        // decides the side. Enemies on the right get a negative angle, which
                        // rotates their dot clockwise.
                        float angle = Vector3.Angle(myForward, direction);
                        if (Vector3.Angle(myRight, direction) < 90f)
                        {
                            angle = -angle;
                        }
                        Quaternion q = Quaternion.Euler(0, 0, angle);

                        Vector2 pointPosition = Vector2.up;
                        // Distance maps linearly onto a radius of 60 and saturates at 2000 units.
                        // Example: an enemy 1000 units straight to the right gives an angle of -90
                        // and a length of 30, so (0, 30) rotates to (30, 0), right of center.
                        pointPosition *= Mathf.Clamp01(direction.magnitude / 2000f) * 60;
                        pointPosition = (Vector2)(q * (Vector3)pointPosition);

                        if (!radarPoints[i].Visible)
                        {
                            radarPoints[i].Visible = true;
                        }
                        radarPoints[i].SetElementPosition(radarCenter + pointPosition, new Vector2(1, 1), scale);
                    }
                }
            }
        }

        public void UpdateEnemyIndicatorsVictim(List<Helicopter> enemies)
        {
        }

        /// <summary>
        /// Plain layout: each rated player's bar and label are placed in list order, 38 units per
        /// row from near the top-left, with the local player's row nudged 2 units right. It
        /// rebuilds the elements first if the player count changed, and it stops if the local
        /// helicopter is unknown.
        /// </summary>
        public void UpdateRatingTable(List<KeyValuePair<int, RatingRecord>> playersRating)
        {
            if (IsShowTeams)
            {
                UpdateRatingTableWithTeam(playersRating);
                return;
            }

            if (sliders == null || sliders.Length != playersRating.Count)
            {
                InitSliders(playersRating);
            }

            int counter = 0;
            Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();
            if (mineHelicopter == null)
            {
                return;
            }
            foreach (var kvp in playersRating)
            {
                // Players without created elements are skipped and take no row.
                if (playersSliders.ContainsKey(kvp.Key))
                {
                    int sliderIndex = playersSliders[kvp.Key];
                    GuiSlider slider = sliders[sliderIndex];
                    GuiLabel rating = names[sliderIndex];

                    float offset = 0f;
                    Vector2 labelOffset = Vector2.zero;
                    labelOffset.y = 12f;

                    if (kvp.Key == mineHelicopter.UserId) // my ship
                    {
                        offset = 2f;
                        labelOffset.y += -2f;
                    }

                    labelOffset.x = -25;

                    if (kvp.Key == mineHelicopter.UserId) // my ship
                    {
                        slider.SetElementPosition(new Vector2(offset + 13, -122 - 38 * counter), new Vector2(0, 1), scale);
                    }
                    else
                    {
                        slider.SetElementPosition(new Vector2(offset + 15, -121 - 38 * counter), new Vector2(0, 1), scale);
                    }
                    rating.SetElementPosition(new Vector2(offset + 103f, -111 - 38 * counter), new Vector2(0, 1), scale);
                    rating.SetLabelPosition(new Vector2(offset + labelOffset.x + 38, -126 + labelOffset.y - 38 * counter),
                        new Vector2(0, 1), scale);
                    
                    // Maps any rating onto (0, 1), with 0.5 meaning zero. Example: rating 1 gives
                    // (2 - 0.833) * 0.5 = 0.583, rating -1 gives 0.833 * 0.5 = 0.417, and large
                    // ratings approach 1 or 0.
                    if (kvp.Value.Rating > 0)
                    {
                        slider.Slider = (2 - Mathf.Pow(1.2f, -kvp.Value.Rating)) * 0.5f;
                    }
                    else
                    {
                        slider.Slider = Mathf.Pow(1.2f, kvp.Value.Rating) * 0.5f;
                    }

                    counter++;
                }
            }
        }

        /// <summary>
        /// Total rating of the given team, counting only players that have an entry in the
        /// helicopter dictionary.
        /// </summary>
        private static float Sum(IEnumerable<KeyValuePair<int, RatingRecord>> playersRating, Dictionary<int, Helicopter> helicopters, Team team)
        {
            return playersRating.Where(kvp => helicopters.ContainsKey(kvp.Key) && helicopters[kvp.Key].PlayerTeam == team).Sum(kvp => kvp.Value.Rating);
        }

        /// <summary>
        /// Destroys any previous team bars and creates two from a separate slider prefab: index 0
        /// for Team1 and index 1 for Team2.
        /// </summary>
        private void InitTeamSpliders(List<KeyValuePair<int, RatingRecord>> playersRating)
        {
            if (teamSliders != null)
            {
                foreach (GuiSlider teamSlider in teamSliders)
                {
                    UnityEngine.Object.Destroy(teamSlider.gameObject);   
                }
            }

            teamSliders = new GuiSlider[2];

            GuiSlider slider;
            GuiElementInitParameters initParams = new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui team line 1",
                Width = 190,
                Height = 20,
                TextuteColor = new Color(1, 1, 1, 1)
            };
            GuiManager.Instance.InitGuiElement(out slider, initParams, "GUI/Prefabs/GuiSlider2Prefab");
            teamSliders[0] = slider;

            initParams = new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui team line 2",
                Width = 190,
                Height = 20,
                TextuteColor = new Color(1, 1, 1, 1)
            };
            GuiManager.Instance.InitGuiElement(out slider, initParams, "GUI/Prefabs/GuiSlider2Prefab");
            teamSliders[1] = slider;
        }

        /// <summary>
        /// Enemy markers are left untouched here.
        /// </summary>
        private void ShowOrHideGuiElements(bool isShow)
        {
            if (sliders != null)
            {
                foreach (GuiSlider slider in sliders)
                {
                    if (slider != null)
                    {
                        slider.Visible = isShow;
                    }
                }
            }
            if (teamSliders != null)
            {
                foreach (GuiSlider slider in teamSliders)
                {
                    if (slider != null)
                    {
                        slider.Visible = isShow;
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
            if (victimIndicator != null)
            {
                victimIndicator.Visible = isShow;
            }
            if (radarPoints != null)
            {
                foreach (GuiImage radarPoint in radarPoints)
                {
                    if (radarPoint != null)
                    {
                        radarPoint.Visible = isShow;
                    }
                }
            }
            if (radarBackround != null)
            {
                radarBackround.Visible = isShow;
            }
        }

        /// <summary>
        /// Team layout: the team with the higher total is listed first, with Team1 winning ties.
        /// Its rows start one row lower than the plain layout to leave room for its team bar, and
        /// the other team follows after a further gap. winTeamCounter counts the first group's rows
        /// so the second team bar can be placed between the groups.
        /// </summary>
        private void UpdateRatingTableWithTeam(List<KeyValuePair<int, RatingRecord>> playersRating)
        {
            if (sliders == null || sliders.Length != playersRating.Count)
            {
                InitSliders(playersRating);
            }

            Dictionary<int, Helicopter> helicopters = PlayerFactory.GetHelicoptersDictionary();
            float[] teams = new float[2] { Sum(playersRating, helicopters, Team.Team1), Sum(playersRating, helicopters, Team.Team2) };

            int counter = 0;
            Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();
            if (mineHelicopter == null)
            {
                return;
            }
            int winTeamCounter = 0;

            foreach (var kvp in playersRating)
            {
                Helicopter helicopter;
                helicopters.TryGetValue(kvp.Key, out helicopter); 
                if (helicopter != null && playersSliders.ContainsKey(kvp.Key))
                {
                    // The comparison is >=, so Team1 wins ties. The second loop uses the exact
                    // complement, so a Team1 or Team2 player lands in only one group.
                    if ((teams[0] >= teams[1] && helicopter.PlayerTeam == Team.Team1) || (teams[0] < teams[1] && helicopter.PlayerTeam == Team.Team2))
                    {
                        int sliderIndex = playersSliders[kvp.Key];
                        GuiSlider slider = sliders[sliderIndex];
                        GuiLabel rating = names[sliderIndex];

                        float offset = 0f;
                        Vector2 labelOffset = Vector2.zero;

                        if (kvp.Key == mineHelicopter.UserId) // my ship
                        {
                            offset = 2f;
                            labelOffset.y = -2;
                        }

                        labelOffset.x = -25;

                        if (kvp.Key == mineHelicopter.UserId) // my ship
                        {
                            slider.SetElementPosition(new Vector2(offset + 60, -122 - 38 * counter - 38), new Vector2(0, 1), scale);
                        }
                        else
                        {
                            slider.SetElementPosition(new Vector2(offset + 62, -121 - 38 * counter - 38), new Vector2(0, 1), scale);
                        }
                        rating.SetElementPosition(new Vector2(offset + 103f, -111 - 38 * counter - 38), new Vector2(0, 1), scale);
                        rating.SetLabelPosition(new Vector2(offset + labelOffset.x + 38, -126 + labelOffset.y - 38 * counter - 38),
                            new Vector2(0, 1), scale);

                        if (kvp.Value.Rating > 0)
                        {
                            slider.Slider = (2 - Mathf.Pow(1.2f, -kvp.Value.Rating)) * 0.5f;
                        }
                        else
                        {
                            slider.Slider = Mathf.Pow(1.2f, kvp.Value.Rating) * 0.5f;
                        }

                        counter++;
                        winTeamCounter++;
                    }
                }
            }

            // counter carries on from the first group, so these rows continue below it, with an
            // extra 26 + 20 units of spacing for the second team bar.
            foreach (var kvp in playersRating)
            {
                Helicopter helicopter;
                helicopters.TryGetValue(kvp.Key, out helicopter);
                if (helicopter != null && playersSliders.ContainsKey(kvp.Key))
                {
                    if ((teams[0] < teams[1] && helicopter.PlayerTeam == Team.Team1) || (teams[0] >= teams[1] && helicopter.PlayerTeam == Team.Team2))
                    {
                        int sliderIndex = playersSliders[kvp.Key];
                        GuiSlider slider = sliders[sliderIndex];
                        GuiLabel rating = names[sliderIndex];

                        float offset = 0f;
                        Vector2 labelOffset = Vector2.zero;

                        if (kvp.Key == mineHelicopter.UserId) // my ship
                        {
                            offset = 2f;
                            labelOffset.y = -2;
                        }

                        labelOffset.x = -25;

                        if (kvp.Key == mineHelicopter.UserId) // my ship
                        {
                            slider.SetElementPosition(new Vector2(offset + 60, -122 - 38 * counter - 26 - 38 - 20), new Vector2(0, 1), scale);
                        }
                        else
                        {
                            slider.SetElementPosition(new Vector2(offset + 62, -121 - 38 * counter - 26 - 38 - 20), new Vector2(0, 1), scale);
                        }
                        rating.SetElementPosition(new Vector2(offset + 103f, -111 - 38 * counter - 26 - 38 - 20), new Vector2(0, 1), scale);
                        rating.SetLabelPosition(new Vector2(offset + labelOffset.x + 38, -126 + labelOffset.y - 38 * counter - 26 - 38 - 20),
                            new Vector2(0, 1), scale);

                        if (kvp.Value.Rating > 0)
                        {
                            slider.Slider = (2 - Mathf.Pow(1.2f, -kvp.Value.Rating)) * 0.5f;
                        }
                        else
                        {
                            slider.Slider = Mathf.Pow(1.2f, kvp.Value.Rating) * 0.5f;
                        }

                        counter++;
                    }
                }
            }

            // Team bars are positioned only when more than one player is rated.
            if (playersRating.Count > 1)
            {
                UpdateTeamRatingTable(playersRating, winTeamCounter);
            }
        }

        /// <summary>
        /// Puts the leading team's bar on the top row and the other team's bar between the two
        /// groups. Each bar uses the same mapping as the player bars, applied to the team total
        /// divided by half the player count, plus 0.3. Example: 4 rated players and a team total of
        /// 2 give 2 / 2 = 1, so the bar reads 0.583 + 0.3 = 0.883.
        /// </summary>
        private void UpdateTeamRatingTable(List<KeyValuePair<int, RatingRecord>> playersRating, int winCount)
        {
            Dictionary<int, Helicopter> helicopters = PlayerFactory.GetHelicoptersDictionary();
            float[] teams = new float[2] {Sum(playersRating, helicopters, Team.Team1), Sum(playersRating, helicopters, Team.Team2)};

            float maxCount = playersRating.Count * 0.5f;

            if (teams[0] >= teams[1])
            {
                teamSliders[0].SetElementPosition(new Vector2(58, -121), new Vector2(0, 1), scale);

                if (teams[0] > 0)
                {
                    teamSliders[0].Slider = (2 - Mathf.Pow(1.2f, -teams[0] / maxCount)) * 0.5f;
                }
                else
                {
                    teamSliders[0].Slider = Mathf.Pow(1.2f, teams[0] / maxCount) * 0.5f;
                }
                teamSliders[0].Slider += 0.3f;

                // This bar sits one row above the second group's first row, just as the top bar
                // sits one row above the first group.
                teamSliders[1].SetElementPosition(new Vector2(58, -121 - 38 * winCount - 26 - 20), new Vector2(0, 1), scale);
                if (teams[1] > 0)
                {
                    teamSliders[1].Slider = (2 - Mathf.Pow(1.2f, -teams[1] / maxCount)) * 0.5f;
                }
                else
                {
                    teamSliders[1].Slider = Mathf.Pow(1.2f, teams[1] / maxCount) * 0.5f;
                }
                teamSliders[1].Slider += 0.3f;

            }
            else
            {
                teamSliders[1].SetElementPosition(new Vector2(58, -121), new Vector2(0, 1), scale);

                if (teams[1] > 0)
                {
                    teamSliders[1].Slider = (2 - Mathf.Pow(1.2f, -teams[1] / maxCount)) * 0.5f;
                }
                else
                {
                    teamSliders[1].Slider = Mathf.Pow(1.2f, teams[1] / maxCount) * 0.5f;
                }
                teamSliders[1].Slider += 0.3f;

                teamSliders[0].SetElementPosition(new Vector2(58, -121 - 38 * winCount - 26 - 20), new Vector2(0, 1), scale);
                if (teams[0] > 0)
                {
                    teamSliders[0].Slider = (2 - Mathf.Pow(1.2f, -teams[0] / maxCount)) * 0.5f;
                }
                else
                {
                    teamSliders[0].Slider = Mathf.Pow(1.2f, teams[0] / maxCount) * 0.5f;
                }
                teamSliders[0].Slider += 0.3f;
            }
        }
    }
}
