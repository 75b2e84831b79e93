/*
 * Static helpers that build and run the game's immediate-mode (Unity GUI) menus: drawing windows,
 * buttons, icon rows, sliders and statistics panels; moving between dialogs; and running the 3D
 * hangar helicopter and its camera. Dialog changes go through Click, which animates the menu
 * camera at once and switches the dialog through DelayHelper after a delay. Draw holds the drawing
 * code; nearly every position goes through RectHelper.CreateScaledRect, and each call sets the
 * label style's colour, alignment and font size it needs before drawing. Hangar draws the
 * purchasable helicopters inside the SliderForIcons scroll view, and a purchase takes two calls to
 * OnBuyClick, tracked in IsBuyingHelicopter. GuiMenuCommon.Update must run once per frame so the
 * hangar rotors spin and the icon slider follows touch drags and coasts. The Draw methods call GUI
 * functions, so they must run inside OnGUI, and each BeginHorizontalSliderForIcons call needs a
 * matching EndHorizontalSlider.
 */
using System.Collections.Generic;
using global::Assets.Scripts.Device;
using global::Assets.Scripts.Localization;
using global::Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using global::Assets.Resources.Objects.Helicopters.Scripts;
using global::Assets.Resources.Objects.Helicopters.Scripts.Info;
using global::Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using global::Assets.Scripts.World.Players.PilotData.Skins;
using UnityEngine;
using Irrelevant.Assets.Scripts.Utils.Network;
using TournamentUtils;
using UnityUtils;
using System.Xml.Serialization;

namespace Irrelevant.Assets.Scripts.GuiMenu
{
    using GUI = UnityEngine.GUI;

    /// <summary>
    /// Stateless entry class; all state lives in static fields of the nested classes, so it is
    /// shared by every dialog that uses them and lasts for the whole session.
    /// </summary>
    public static class GuiMenuCommon
    {
        /// <summary>
        /// Creates a new server from the current options.
        /// </summary>
        public static void CreateNewServer()
        {
            // The stake is overwritten with 10000 before the snapshot below copies it, so any
            // stake set earlier in Options never reaches the created server.
            Options.RoundStake = 10000;
            // Snapshot of the menu options and the local pilot's experience at the moment of
            // creation; later edits to Options do not change this object.
            var serverInformation = new ServerInformation
            {
                Name = Options.NewServerName,
                Map = Options.SelectedLevel,
                GameType = Options.GameType,
                RoundStake = Options.RoundStake,
                MaxConnections = Options.MaxPlayersWithoutServerCurrent,
                Password = Options.Password,
                OwnerExperience = Profile.Pilot.Experience,
                GameTime = Options.GameTime
            };

            // Wrapped in the online-server subtype but passed on as the base type, so
            // NetworkManager receives the wrapper rather than the plain description.
            ServerInformation userOnlineServerInformation = new UserOnlineServerInformation(serverInformation);

            // The server is requested first; the level to load and the cleared description are set
            // next so the loading screen reads the new values when the Multiplayer dialog opens.
            NetworkManager.CreateServer(userOnlineServerInformation);
            GuiMenuLoadingLevel.LevelToLoad = Options.SelectedLevel;
            GuiMenuLoadingLevel.Description = null;
            // Chat from any earlier session is cleared so the new server starts with an empty log.
            Chat.ClearMessages();
            // Zero delay: the dialog switch is queued on DelayHelper straight away, while the
            // camera still turns toward the Multiplayer dialog.
            Click.OnNextDialogClick(GameDialog.Multiplayer, 0f);
        }

        /// <summary>
        /// Per-frame tick that must run outside OnGUI: spins the hangar rotors and processes touch
        /// drags and inertia for the icon slider.
        /// </summary>
        public static void Update()
        {
            Helicopter.Update();
            SliderForIcons.Update();
        }

        public static class Animation
        {
            /// <summary>
            /// Queues the logo animation that runs while the logo is shown: full opacity, no
            /// rotation, starting from x 73, looping at speed 0.3. On Android nothing is queued.
            /// </summary>
            public static void HideLogoAnimation()
            {
                Texture logoTexture;
                // Picks the logo variant by the profile's effective version: Lite and Hd have
                // their own textures, and every other value uses the standard logo.
                switch (Profile.ProfileData.EffectiveVersionType)
                {
                    case VersionType.Lite:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogoLite"];
                        break;
                    case VersionType.Default:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogo"];
                        break;
                    case VersionType.Pro:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogo"];
                        break;
                    case VersionType.Hd:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogoHd"];
                        break;
                    default:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogo"];
                        break;
                }
                // On desktop builds the version-based choice is discarded and the standard logo is
                // always used.
                if (!Version.IsMobileOs)
                {
                    logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogo"];
                }
                // The same value is passed twice to AnimationData, in the two positions that
                // follow the texture.
                int time = 8;

                // Every parameter is first zeroed and then assigned below; only the second set of
                // values reaches AnimationData.
                int containerLeft = 0;
                int left = 0;
                float opacity = 0;
                float rotation = 0;
                float scaleFactor = 0;
                float speed = 0;
                bool loop = true;
                opacity = 1;
                rotation = 0;
                containerLeft = 73;
                left = containerLeft;
                scaleFactor = 0;
                speed = 0.3f;

                // The texture lookup above still runs on Android; only the queueing is skipped, so
                // no looping logo animation is added there.
                if (Version.IsAndroid)
                {
                    return;
                }
                // Added under AnimationType.Logo, the same key ShowLogoAnimation uses; the final
                // true argument is passed to AnimationManager.Add as given and its effect is
                // decided there.
                AnimationManager.Add(AnimationType.Logo, new AnimationData(ScaleType.ScalePosition, logoTexture, time, time, containerLeft, left, opacity, rotation, scaleFactor, speed, loop, true), true);
            }

            /// <summary>
            /// Queues the one-shot logo entrance: starts fully transparent with rotation 1 and
            /// scale factor 0.5, moves from container x 50 toward x 73 at speed 0.5, and does not
            /// loop. Unlike HideLogoAnimation it has no Android guard.
            /// </summary>
            public static void ShowLogoAnimation()
            {
                Texture logoTexture;
                // Same texture choice as HideLogoAnimation; the two switches must stay in step or
                // the logo would change texture between the two animations.
                switch (Profile.ProfileData.EffectiveVersionType)
                {
                    case VersionType.Lite:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogoLite"];
                        break;
                    case VersionType.Default:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogo"];
                        break;
                    case VersionType.Pro:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogo"];
                        break;
                    case VersionType.Hd:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogoHd"];
                        break;
                    default:
                        logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogo"];
                        break;
                }
                if (!Version.IsMobileOs)
                {
                    logoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLogo"];
                }
                int time = 8;

                int containerLeft = 0;
                int left = 0;
                float opacity = 0;
                float rotation = 0;
                float scaleFactor = 0;
                float speed = 0;
                bool loop = true;
                // These values set the entrance apart from the looping variant: opacity 0,
                // rotation 1, scaleFactor 0.5, speed 0.5, loop false.
                opacity = 0;
                rotation = 1;
                containerLeft = 50;
                left = 73;
                scaleFactor = 0.5f;
                speed = 0.5f;
                loop = false;

                // Same key as HideLogoAnimation, so both animations go into the logo slot of
                // AnimationManager.
                AnimationManager.Add(AnimationType.Logo, new AnimationData(ScaleType.ScalePosition, logoTexture, time, time, containerLeft, left, opacity, rotation, scaleFactor, speed, loop, true), true);
            }

            /// <summary>
            /// Timing values, in seconds, for showing and hiding the helicopter full-name label and
            /// texture. Static initializers run in declaration order, so a derived field takes the
            /// value its source holds at that moment; reordering the declarations changes what the
            /// derived fields get.
            /// </summary>
            public static class Consts
            {
                public static float HelicopterFullNameDelayLabelHide;
                public static float HelicopterFullNameDelayLabelShow = HelicopterFullNameTimeTextureShow;
                public static float HelicopterFullNameDelayTextureHide = HelicopterFullNameTimeLabelHide;
                public static float HelicopterFullNameDelayTextureShow;
                /// <summary>
                /// Total hide time is the texture-hide delay plus the texture-hide duration, as
                /// evaluated when this initializer runs.
                /// </summary>
                public static float HelicopterFullNameTimeHide = HelicopterFullNameDelayTextureHide + HelicopterFullNameTimeTextureHide;
                public static float HelicopterFullNameTimeHideQuick = .3f;
                public static float HelicopterFullNameTimeLabelHide = .5f;
                public static float HelicopterFullNameTimeLabelShow = .5f;
                /// <summary>
                /// Total show time is the label-show delay plus the label-show duration, as
                /// evaluated when this initializer runs.
                /// </summary>
                public static float HelicopterFullNameTimeShow = HelicopterFullNameDelayLabelShow + HelicopterFullNameTimeLabelShow;
                public static float HelicopterFullNameTimeShowQuick = .3f;
                public static float HelicopterFullNameTimeTextureHide = .5f;
                public static float HelicopterFullNameTimeTextureShow = .5f;
            }
        }

        public static class Audio
        {
            /// <summary>
            /// Plays the shared menu click sound; the two numeric arguments are passed to
            /// AudioManager.Play unchanged.
            /// </summary>
            public static void OnClick()
            {
                AudioManager.Play(AudioEvent.MenuClick, 1, 1f);
            }
        }

        public static class Click
        {
            public static void GoToSetNewsDialog(object[] objects)
            {
                bool playerHasNewsFromServer = false;
                if (playerHasNewsFromServer)
                {
                    OnNextDialogClick(GameDialog.SetNews, .2f);
                }
            }

            /// <summary>
            /// Opens the game's site in the system browser. The object[] parameter exists only to
            /// match Delegates.DelegateWithManyParameters so the method can be bound to a button;
            /// it is ignored.
            /// </summary>
            public static void GoToChaosSite(object[] objects)
            {
                Application.OpenURL("http://game-site.example/");
            }

            /// <summary>
            /// Opens the store page for the platform the game runs on; on a platform that is
            /// neither iOS nor Android nothing happens.
            /// </summary>
            public static void GoToHeliPediaApplication(object[] objects)
            {
                if (Version.IsIOs)
                {
                    Application.OpenURL("http://itunes.apple.com/app/helipedia/id507423024");
                }
                else if (Version.IsAndroid)
                {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.vellato.helipedia");
                }
            }

            /// <summary>
            /// Same pattern as GoToHeliPediaApplication: one store page per mobile platform and no
            /// action on other platforms.
            /// </summary>
            public static void GoToDolphinApplication(object[] objects)
            {
                if (Version.IsIOs)
                {
                    Application.OpenURL("http://itunes.apple.com/us/app/dolphin-browser/id452204407");
                }
                else if (Version.IsAndroid)
                {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=mobi.mgeek.TunnyBrowser");
                }
            }

            public static void GoToChaosSiteFaq(object[] objects)
            {
                Application.OpenURL("http://game-site.example/en/support/faq/");
            }

            /// <summary>
            /// Builds the support-form address with the device id, the pilot name and a fixed
            /// version string as query values. The name and version go through
            /// Uri.EscapeDataString, so spaces, ampersands or non-ASCII letters in a pilot name are
            /// percent-encoded instead of splitting the query.
            /// </summary>
            public static void GoToChaosSiteSupport(object[] objects)
            {
                Application.OpenURL("http://game-site.example/en/support/ask_question/?id=" + Options.DeviceUniqueId + "&name=" + System.Uri.EscapeDataString(Profile.Pilot.Name) + "&version=" + System.Uri.EscapeDataString("5.0"));
            }

            public static void GoToFacebookGroup(object[] objects)
            {
                Application.OpenURL("http://www.facebook.com/groups/examplegroup/");
            }

            /// <summary>
            /// Does nothing when Options.VersionSite is null or empty, so the rate button fails
            /// quietly when no address was supplied.
            /// </summary>
            public static void GoToRateApplicationPage()
            {
                if (!string.IsNullOrEmpty(Options.VersionSite))
                {
                    Application.OpenURL(Options.VersionSite);
                }
            }

            /// <summary>
            /// Convenience overload: boxes the delay into the object[] form so both entry points
            /// take one path.
            /// </summary>
            public static void OnBackClick(float delay)
            {
                OnBackClick(new object[] { delay });
            }

            /// <summary>
            /// Leaves the current dialog. The camera starts rotating back at once, while the dialog
            /// stack is popped only after the delay by GoBackDelayed, so the old dialog stays drawn
            /// during the camera move. A null argument means no delay; otherwise element 0 must be
            /// a boxed float, and a boxed int or double there throws InvalidCastException.
            /// </summary>
            public static void OnBackClick(object[] parametersDelay = null)
            {
                // The on-screen keyboard is closed first so it does not stay open over the next
                // dialog.
                IphoneKeyboardHelper.HideKeyboard();
                float delay = parametersDelay == null ? 0 : (float)parametersDelay[0];
                // Any idle rotation is stopped before the new camera animation starts, so the two
                // do not fight over the camera.
                GuiMenuCameraHelper.StopRotation();
                // The camera targets DialogsHelper.PreviousDialog, which must still be the dialog
                // below the current one; the pop happens only later in GoBackDelayed.
                GuiMenuCameraHelper.AnimateCameraRotationTo(DialogsHelper.PreviousDialog, AnimationManager.AnimationDuration.DialogExit, 0);
                DelayHelper.Add(delay, GoBackDelayed, null);
            }

            /// <summary>
            /// Typed overload; packs the dialog and delay into the object[] layout the other
            /// overload unpacks.
            /// </summary>
            public static void OnNextDialogClick(GameDialog gameDialog, float delay)
            {
                OnNextDialogClick(new object[] { gameDialog, delay });
            }

            /// <summary>
            /// Moves to a new dialog: hides the keyboard, points the camera at the target at once,
            /// and after the delay makes it the current dialog. Element 0 must be a GameDialog and
            /// element 1 a boxed float; any other layout throws InvalidCastException.
            /// </summary>
            public static void OnNextDialogClick(object[] parameters)
            {
                IphoneKeyboardHelper.HideKeyboard();
                GameDialog gameDialog = (GameDialog)parameters[0];
                float delay = (float)parameters[1];
                GuiMenuCameraHelper.StopRotation();
                GuiMenuCameraHelper.AnimateCameraRotationTo(gameDialog, AnimationManager.AnimationDuration.DialogExit, 0);
                // Only the target dialog goes to the delayed handler; the delay itself is used by
                // DelayHelper to schedule it.
                DelayHelper.Add(delay, OnNextDialogClickDelayed, new object[] { gameDialog });
            }

            /// <summary>
            /// Delayed half of OnBackClick: pops the dialog stack, then asks the menu manager to
            /// initialise whichever dialog is now current. The parameters are ignored.
            /// </summary>
            private static void GoBackDelayed(object[] parameters)
            {
                DialogsHelper.PopLastDialog();
                GuiMenuManager.Instance.AwakeDialog();
            }

            /// <summary>
            /// Delayed half of OnNextDialogClick. The assignment sets DialogsHelper.CurrentDialog
            /// and its value is what StartRotation receives, so the camera idle rotation starts for
            /// the dialog just made current, and AwakeDialog then initialises that same dialog.
            /// </summary>
            private static void OnNextDialogClickDelayed(object[] parameters)
            {
                GuiMenuCameraHelper.StartRotation(DialogsHelper.CurrentDialog = (GameDialog)parameters[0]);
                GuiMenuManager.Instance.AwakeDialog();
            }
        }

        /// <summary>
        /// Immediate-mode drawing for all menu screens. Each method has to be called every OnGUI
        /// pass while its element should be visible; nothing is retained between frames except the
        /// few static fields below.
        /// </summary>
        public static class Draw
        {
            /// <summary>
            /// Phase of the hover pulse in DrawIconHighlight, kept in the range 0 to 1 and shared
            /// by every highlighted icon.
            /// </summary>
            private static float highlightAnimation;
            /// <summary>
            /// One scroll area shared by every DrawDescription caller, so its scroll position
            /// carries over between dialogs until ResetDescriptionScroll sets it back to the top.
            /// </summary>
            private static readonly GuiMenuSlider descriptionSlider = new GuiMenuSlider();
            private static int earnedMoneyAndXpLeftOffset = 20;
            /// <summary>
            /// Left start of the frags/deaths/crashes row in big statistics items. It is recomputed
            /// after each draw so the next frame centres the row in a 700-wide area.
            /// </summary>
            private static int fragsAndDeathsLeftOffset = 20;
            /// <summary>
            /// Width of the gold-and-silver group measured in the previous frame, used to size the
            /// invisible purchase button before this frame measures again; 300 is only the
            /// first-frame guess.
            /// </summary>
            private static int moneyWidth = 300;
            /// <summary>
            /// Same previous-frame measuring as moneyWidth, for the pilot-name group and its
            /// profile button.
            /// </summary>
            private static int pilotNameWidth = 200;
            private static OptionsDialog optionsDialog = OptionsDialog.Game;

            private enum OptionsDialog
            {
                Game,
                Control,
                Graphics
            }

            /// <summary>
            /// Draws the left and right scroll arrows. An arrow whose fade flag is true gets no
            /// button and is drawn at 0.3 opacity; otherwise a click runs OnArrowClick with the
            /// packed callback, its parameters, useSlide and the direction. The ref flags are only
            /// read here.
            /// </summary>
            public static void DrawArrows(Delegates.DelegateWithManyParameters onLeftClick, object[] parametersOnLeftClick, Delegates.DelegateWithManyParameters onRightClick, object[] parametersOnRightClick, bool useSlide, ref bool shouldFadeOutLeftArrow, ref bool shouldFadeOutRightArrow, int leftArrowLeft = 7, int rightArrowLeft = 890, int top = 519, int topNotScaleFrom = 514)
            {
                float opacityDisabled = 0.3f;
                Texture arrowLeftTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftArrow"];
                // Both arrows use ScalePosition relative to the container at topNotScaleFrom, so
                // on other screen sizes they keep their place relative to that anchor line.
                Rect arrowLeftRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftArrowLeft, top, arrowLeftTexture.width, arrowLeftTexture.height, -1, topNotScaleFrom);
                if (!shouldFadeOutLeftArrow)
                {
                    // The packing order [callback, parameters, useSlide, toRight] must match the
                    // casts in OnArrowClick; false marks the left arrow.
                    ButtonHelper.Button(arrowLeftRect, OnArrowClick, new object[] { onLeftClick, parametersOnLeftClick, useSlide, false });
                }
                // Opacity is set around the texture only and reset to 1 right after, so later
                // drawing is not dimmed.
                ColorHelper.SetOpacity(shouldFadeOutLeftArrow ? opacityDisabled : 1);
                GUI.DrawTexture(arrowLeftRect, arrowLeftTexture);
                ColorHelper.SetOpacity(1f);
                Texture arrowRightTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightArrow"];
                Rect arrowRightRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, rightArrowLeft, top, arrowRightTexture.width, arrowRightTexture.height, -1, topNotScaleFrom);
                if (!shouldFadeOutRightArrow)
                {
                    // true in the last slot makes OnArrowClick slide the icon row one slot to the
                    // right.
                    ButtonHelper.Button(arrowRightRect, OnArrowClick, new object[] { onRightClick, parametersOnRightClick, useSlide, true });
                }
                ColorHelper.SetOpacity(shouldFadeOutRightArrow ? opacityDisabled : 1);
                GUI.DrawTexture(arrowRightRect, arrowRightTexture);
                ColorHelper.SetOpacity(1f);
            }

            /// <summary>
            /// Draws one joystick-axis picker: a slider-style background that is fully clickable,
            /// the current binding centred on it, and an orange caption above. With isActive set,
            /// the binding text turns light grey to show it is the axis being rebound.
            /// </summary>
            public static void DrawAxisInput(int left, int top, string label, string text, bool isLong, Delegates.DelegateWithManyParameters onClick, object[] parameters, bool isActive)
            {
                int containerLeft = 0;
                int containerTop = 0;
                int offsetTop = 37;
                int padding = 10;

                FontHelper.SetFontSize(FontSize.Pt36);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                Texture backTexture = isLong ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBackBig"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBack"];
                // The background sits 37 units below the caption top; with both container values 0
                // the rect scales relative to the screen origin.
                Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + containerLeft, top + offsetTop + containerTop, backTexture.width, backTexture.height, containerLeft, containerTop);
                GUI.DrawTexture(backRect, backTexture);
                // The whole background is the button, and it is registered after the texture is
                // drawn, so the click area and the drawn box match.
                ButtonHelper.Button(backRect, onClick, parameters);

                // A null binding text leaves the box empty but still clickable.
                if (text != null)
                {
                    labelStyle.normal.textColor = !isActive ? ColorHelper.AlmostWhiteColor : ColorHelper.LightGreyColor;
                    labelStyle.alignment = TextAnchor.UpperCenter;
                    // The binding text is drawn 9 units lower than the box so it sits inside it.
                    backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + containerLeft, top + 9 + offsetTop + containerTop, backTexture.width, backTexture.height, containerLeft, containerTop);
                    LabelHelper.GuiLabel(backRect, text, labelStyle);
                }

                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                labelStyle.alignment = TextAnchor.UpperLeft;
                backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + padding + containerLeft, top + containerTop, 500, 100, containerLeft, containerTop);
                LabelHelper.GuiLabel(backRect, label, labelStyle);
            }

            /// <summary>
            /// Draws a read-only input box centred in the main window, with an orange caption above
            /// it. It does not edit value and returns isUnderFocus unchanged. When disabled with a
            /// hint, the hint is shown instead of the value.
            /// </summary>
            public static bool DrawBigInput(int top, string label, ref string value, bool isUnderFocus, bool enabled = true, string hint = null)
            {
                int windowWidth = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"].width;

                Texture inputTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuBigInput"];
                int width = inputTexture.width;
                // Horizontal centring inside the main window texture: a window 700 wide and an
                // input 500 wide give (700 - 500) / 2 = 100 from the window's left edge.
                int containerLeft = (windowWidth - width) / 2;
                int offsetTop = 35;
                int labelPadding = 8;

                FontHelper.SetFontSize(FontSize.Pt36);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                // 59 matches the small main window's top used throughout this class, so the
                // caption follows that window's scaling anchor.
                Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + 20 + Consts.MainWindowSmallLeft, top + 59, 500, 100, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                LabelHelper.GuiLabel(backRect, label, labelStyle);

                backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + Consts.MainWindowSmallLeft, top + offsetTop + 59, inputTexture.width, inputTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(backRect, inputTexture);

                // The value is dark grey when disabled, and the hint, when used, is drawn with the
                // same colour.
                labelStyle.normal.textColor = enabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
                labelStyle.alignment = TextAnchor.UpperCenter;
                backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + Consts.MainWindowSmallLeft, top + offsetTop + labelPadding + 59, inputTexture.width, inputTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                if (!enabled && hint != null)
                {
                    LabelHelper.GuiLabel(backRect, hint, labelStyle);
                }
                else
                {
                    LabelHelper.GuiLabel(backRect, value, labelStyle);
                }

                return isUnderFocus;
            }

            /// <summary>
            /// Draws the horizontal border strip at the bottom of the screen and, unless told
            /// otherwise, at the top too. ScalePositionAndWidth stretches it across the width.
            /// </summary>
            public static void DrawBorderLine(bool IsDrawingTopLine = true)
            {
                Texture borderTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuBorder"];
                Rect borderRect;
                if (IsDrawingTopLine)
                {
                    borderRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0, 0, borderTexture.width, borderTexture.height, -1, -1);
                    GUI.DrawTexture(borderRect, borderTexture);
                }
                // The bottom strip is placed at 604 and anchored to 640, so it stays tied to the
                // lower screen edge when the screen is taller or shorter.
                borderRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0, 604, borderTexture.width, borderTexture.height, -1, 640);
                GUI.DrawTexture(borderRect, borderTexture);
            }

            /// <summary>
            /// Draws a wide button centred at the bottom of the screen. Each -1 argument falls back
            /// to a default: container (480, 640), left centred on 480, top 5 above 640.
            /// </summary>
            public static void DrawBottomCentralButton(string label, Delegates.DelegateWithManyParameters onClick, int left = -1, int top = -1, int containerLeftParam = -1, int containerTopParam = -1, bool enabled = true)
            {
                int containerLeft = containerLeftParam == -1 ? 480 : containerLeftParam;
                int containerTop = containerTopParam == -1 ? 640 : containerTopParam;
                Texture buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCentralButton"];
                if (left == -1)
                {
                    // 480 is the horizontal centre used by the anchor above; a 200-wide texture
                    // gives left = 380.
                    left = 480 - buttonTexture.width / 2;
                }
                if (top == -1)
                {
                    // Places the button bottom 5 units above the 640 anchor line.
                    top = 640 - buttonTexture.height - 5;
                }
                // The hit rect is taller than the texture, 10 units above and below, which makes
                // the button easier to tap.
                Rect buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top - 10, buttonTexture.width, buttonTexture.height + 20, containerLeft, containerTop);
                if (enabled)
                {
                    // When the button reports a press this frame, the pushed texture replaces the
                    // normal one, and its size is used for the rect drawn below.
                    if (ButtonHelper.Button(buttonRect, onClick))
                    {
                        buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCentralButtonPushed"];
                    }
                }
                buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, buttonTexture.width, buttonTexture.height, containerLeft, containerTop);
                GUI.DrawTexture(buttonRect, buttonTexture);
                // This method reads GuiMenuManager.Instance.LabelStyle, not StyleHelper.LabelStyle
                // like most of its siblings.
                GUIStyle labelStyle = GuiMenuManager.Instance.LabelStyle;
                labelStyle.normal.textColor = enabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
                labelStyle.alignment = TextAnchor.UpperCenter;
                int labelWidth = buttonTexture.width;
                int leftLabelShift = left;
                int topLabelShift = top + 5;
                FontHelper.SetFontSize(FontSize.Pt30);
                buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftLabelShift, topLabelShift, labelWidth, 100, containerLeft, containerTop);
                LabelHelper.GuiLabel(buttonRect, label, labelStyle);
            }

            /// <summary>
            /// Draws one difficulty choice in a horizontal row inside a window: a centred icon, a
            /// label under it, the selection border and, if set, a completion badge. Opacity
            /// applies only to the icon and label; the border and badge are always opaque.
            /// </summary>
            public static void DrawComplexityIcon(Texture icon, int windowLeft, int windowTop, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, bool isSelected, bool isClickable = true, float opacity = 1, bool isComplete = false)
            {
                ColorHelper.SetOpacity(opacity);
                int borderTextureWidth = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplexityBorder"].width;
                int borderTextureHeight = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplexityBorder"].height;
                int borderMarginX = 30;
                // Slots are border width plus 30 apart: with a 150-wide border, index 2 starts at
                // windowLeft + 10 + 180 * 2 = windowLeft + 370.
                int containerLeft = windowLeft + 10 + (borderTextureWidth + borderMarginX) * zeroBasedIndex;
                int containerTop = windowTop + 325;
                int left = containerLeft + (borderTextureWidth - icon.width) / 2;
                // 32 units at the bottom of the border are left out when centring the icon
                // vertically, leaving room for the label.
                int top = containerTop + (borderTextureHeight - 32 - icon.height) / 2;
                Rect iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, icon.width, icon.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(iconRect, icon);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                labelStyle.alignment = TextAnchor.UpperCenter;
                // The label box is 20 wider than the border and shifted 10 left, so a label
                // slightly wider than the border still centres on it.
                iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft - 10, containerTop + 65, borderTextureWidth + 20, borderTextureHeight, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                LabelHelper.GuiLabel(iconRect, label, labelStyle);
                ColorHelper.SetOpacity(1f);
                Texture stateTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplexityBorder"];
                iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, containerTop, stateTexture.width, stateTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                // The border texture only marks the selection; the click area below uses the same
                // rect whether or not it is drawn.
                if (isSelected)
                {
                    GUI.DrawTexture(iconRect, stateTexture);
                }
                if (isClickable)
                {
                    ButtonHelper.Button(iconRect, onClick, parameters);
                }
                if (isComplete)
                {
                    Texture completedTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuComplete"];
                    // The badge straddles the border's top edge, starting just left of its
                    // horizontal middle.
                    iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + stateTexture.width / 2 - 5, containerTop - completedTexture.height + 30, completedTexture.width, completedTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                    GUI.DrawTexture(iconRect, completedTexture);
                }
            }

            public static void DrawComplexityIconAtWindowSmall(Texture icon, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, bool isSelected, bool isClickable = true, float opacity = 1, bool isComplete = false)
            {
                // Uses the small window's left edge and its top of 59, so icons line up with
                // DrawMainWindowSmall.
                DrawComplexityIcon(icon, Consts.MainWindowSmallLeft, 59, label, onClick, parameters, zeroBasedIndex, isSelected, isClickable, opacity, isComplete);
            }

            /// <summary>
            /// Draws a modal confirmation made of a profile-item background, two text lines and
            /// OK/Cancel buttons. Both buttons are created with createButtonAnyway set, and
            /// needToHighlightButton with isOkButtonSelected marks at most one of them, which lets
            /// a controller selection be shown.
            /// </summary>
            public static void DrawConfirmation(Delegates.DelegateWithManyParameters onOkClick, object[] parametersOk, Delegates.DelegateWithManyParameters onCancelClick, object[] parametersCancel, string line1, string line2, bool yesNoButNotOkCancel, bool drawCancelButton, string okButtonName = null, string cancelButtonName = null, bool needToHighlightButton = false, bool isOkButtonSelected = false)
            {
                int containerLeft = Consts.MainWindowLeftNotScaleFrom;
                int containerTop = Consts.MainWindowTopNotScaleFrom;
                int offsetX = 130;
                int offsetY = 230;

                bool isConfirmation = true;
                float opacity = 1;

                FontHelper.SetFontSize(FontSize.Pt30);

                // Null callback and parameters, so the background is drawn without a button of its
                // own.
                DrawProfileItemTexture(null, null, containerLeft, containerTop, offsetX, offsetY, opacity);
                DrawProfilePilotName(line1, containerLeft, containerTop, offsetX, offsetY, opacity, true);
                DrawProfileParameter(line2, null, containerLeft, containerTop, offsetX + Consts.ProfileItemFirstParameterLeftOffset, offsetY, opacity, true);

                // Yes/No labels are localized; in OK/Cancel mode the OK label is the literal "Ok"
                // while Cancel is localized.
                string buttonOkLabel = yesNoButNotOkCancel ? LocalizationManager.ToLocalizedString(LocalizationKey.Yes) : "Ok";
                // When AlertHelper.NeedToExtendButtonRegion is set, the OK button is registered
                // before Cancel; otherwise after it. The same flag enlarges each button's hit rect
                // in DrawRightButtonsOnAnyWindow, so the two branches below must keep identical
                // arguments.
                if (AlertHelper.NeedToExtendButtonRegion)
                {
                    if (!string.IsNullOrEmpty(okButtonName))
                    {
                        buttonOkLabel = okButtonName;
                    }
                    // Arguments after the anchor mean isEnabled = true, createButtonAnyway = true,
                    // invertEnabledColor = false, and isMarked only when highlighting and OK is
                    // the selection.
                    DrawRightButtonOnAnyWindow(onOkClick, parametersOk, buttonOkLabel, 0, 0, containerLeft, containerTop, offsetX + Consts.ProfileItemRightButtonLeftOffset, offsetY + 105, TextAnchor.UpperCenter, true, isConfirmation, false, needToHighlightButton && isOkButtonSelected);
                }

                if (drawCancelButton)
                {
                    string buttonCancelLabel = yesNoButNotOkCancel ? LocalizationManager.ToLocalizedString(LocalizationKey.No) : LocalizationManager.ToLocalizedString(LocalizationKey.Cancel);
                    if (!string.IsNullOrEmpty(cancelButtonName))
                    {
                        buttonCancelLabel = cancelButtonName;
                    }
                    // Cancel goes on the left of the pair, marked only when highlighting and OK is
                    // not the selection.
                    DrawRightLeftButtonOnAnyWindow(onCancelClick, parametersCancel, buttonCancelLabel, 0, 0, containerLeft, containerTop, offsetX + Consts.ProfileItemRightLeftButtonLeftOffset, offsetY + 105, TextAnchor.UpperCenter, false, false, true, isConfirmation, false, needToHighlightButton && !isOkButtonSelected);
                }

                if (!AlertHelper.NeedToExtendButtonRegion)
                {
                    if (!string.IsNullOrEmpty(okButtonName))
                    {
                        buttonOkLabel = okButtonName;
                    }
                    DrawRightButtonOnAnyWindow(onOkClick, parametersOk, buttonOkLabel, 0, 0, containerLeft, containerTop, offsetX + Consts.ProfileItemRightButtonLeftOffset, offsetY + 105, TextAnchor.UpperCenter, true, isConfirmation, false, needToHighlightButton && isOkButtonSelected);
                }
            }

            /// <summary>
            /// Draws a scrollable text area: a background sized to the text but no taller than
            /// sliderHeight, the text or custom content inside the shared descriptionSlider, and a
            /// vertical scroll bar on the right. Text measured by GUIStyle is in screen pixels and
            /// is divided by DeviceMultipliers.SizeMultiplier to get layout units.
            /// </summary>
            public static void DrawDescription(string label, int windowLeft, int windowTop, int containerLeftNotScaleFrom, int containerTopNotScaleFrom, FontSize fontSize, int sliderHeight, Delegates.DelegateWithoutParameters drawContent = null, int contentHeight = 0, int contentWidth = 0)
            {
                FontHelper.SetFontSize(fontSize);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.LightBlueColor;
                int descriptionAreaWidth = 690;
                int descriptionTextWidth = descriptionAreaWidth;
                // The measured width is clamped and then replaced by the 690 area width, so the
                // text area always ends up 690 wide unless contentWidth is given.
                if (label != null)
                {
                    descriptionTextWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier);
                }
                if (descriptionTextWidth > descriptionAreaWidth)
                {
                    descriptionTextWidth = descriptionAreaWidth;
                }
                descriptionTextWidth = descriptionAreaWidth;
                int descriptionTextHeight = sliderHeight;
                if (label != null)
                {
                    // Wrap height for the label at the area width, measured in screen pixels (the
                    // width is scaled up to pixels before measuring).
                    descriptionTextHeight = (int)labelStyle.CalcHeight(StyleHelper.GuiContent(label), descriptionAreaWidth * DeviceMultipliers.SizeMultiplier);
                }

                int offsetLeft = 5;
                // The ChooseMission dialog gets no inner top padding; every other dialog gets 5
                // units.
                int offsetTop = DialogsHelper.CurrentDialog == GameDialog.ChooseMission ? 0 : 5;
                int offsetX = 7;
                int offsetY = 56;

                if (contentWidth != 0)
                {
                    descriptionTextWidth = contentWidth;
                }
                if (contentHeight != 0)
                {
                    // contentHeight comes in layout units and is scaled to pixels here, so the
                    // same division by SizeMultiplier below applies to both text and custom
                    // content.
                    descriptionTextHeight = (int)(contentHeight * DeviceMultipliers.SizeMultiplier);
                }

                Texture backTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuDescriptionBack"];
                // Background height is the smaller of the content height and sliderHeight, plus
                // top and bottom padding: 200 units of text with a 445 slider gives 200 + 10 =
                // 210; 600 units gives 445 + 10 = 455.
                Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + offsetX, windowTop + offsetY, descriptionTextWidth + offsetLeft * 2, ((int)(descriptionTextHeight / DeviceMultipliers.SizeMultiplier) < sliderHeight ? (int)(descriptionTextHeight / DeviceMultipliers.SizeMultiplier) : sliderHeight) + offsetTop * 2, containerLeftNotScaleFrom, containerTopNotScaleFrom);
                GUI.DrawTexture(backRect, backTexture);

                // The scroll viewport is sliderHeight tall and the content height is the measured
                // text, so scrolling only appears when the text is taller than the viewport.
                descriptionSlider.BeginSlider(windowLeft + offsetX + offsetLeft, windowTop + offsetY + offsetTop, descriptionTextWidth, sliderHeight, containerLeftNotScaleFrom, containerTopNotScaleFrom, 0, 0, descriptionTextWidth, (int)(descriptionTextHeight / DeviceMultipliers.SizeMultiplier), GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
                // Inside the slider coordinates start at 0,0; the extra 100 units keep the last
                // line from being clipped by the label rect.
                backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, descriptionTextWidth, (int)(descriptionTextHeight / DeviceMultipliers.SizeMultiplier) + 100, -1, -1);
                if (label != null)
                {
                    LabelHelper.GuiLabel(backRect, label, labelStyle);
                }

                if (drawContent != null)
                {
                    // Custom content draws in the slider's local coordinates, so it scrolls with
                    // the text.
                    drawContent();
                }

                // EndSlider must follow BeginSlider in the same OnGUI pass; the scroll bar is
                // drawn after it so it stays in window coordinates and does not scroll.
                descriptionSlider.EndSlider();
                descriptionSlider.DrawVerticalScrollBar(windowLeft + offsetX + descriptionTextWidth + offsetLeft * 2 - 5, windowTop + offsetY, sliderHeight + offsetTop * 2, containerLeftNotScaleFrom, containerTopNotScaleFrom);
            }

            /// <summary>
            /// Chooses the small-window or main-window scaling anchor and the font size, then
            /// delegates to DrawDescription; both inner branches for isInGame select the same
            /// small-window top anchor.
            /// </summary>
            public static void DrawDescriptionAtSpecifiedPosition(string label, int left, int top, bool isOnSmallWindow, bool isInGame, Delegates.DelegateWithoutParameters drawContent = null, int contentHeight = 0, int contentWidth = 0, int sliderHeight = 445, bool isBigFont = false)
            {
                DrawDescription(label, left, top, isOnSmallWindow ? Consts.MainWindowSmallLeftNotScaleFrom : Consts.MainWindowLeftNotScaleFrom, isOnSmallWindow ? isInGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowTopNotScaleFrom, isBigFont ? FontSize.Pt30 : FontSize.Pt24, sliderHeight, drawContent, contentHeight, contentWidth);
            }

            /// <summary>
            /// The 120, 63 origin is the one DrawMainWindow uses, so this description lines up with
            /// the main window.
            /// </summary>
            public static void DrawDescriptionAtWindowBig(string label, Delegates.DelegateWithoutParameters drawContent = null, int contentHeight = 0, int contentWidth = 0, int sliderHeight = 445, bool isBigFont = false)
            {
                DrawDescription(label, 120, 63, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, isBigFont ? FontSize.Pt30 : FontSize.Pt24, sliderHeight, drawContent, contentHeight, contentWidth);
            }

            /// <summary>
            /// Small-window description with a fixed 360-unit viewport and no custom content;
            /// isVerySmallFont drops the font to 18 pt.
            /// </summary>
            public static void DrawDescriptionAtWindowSmall(string label, bool isVerySmallFont = false)
            {
                DrawDescription(label, Consts.MainWindowSmallLeft, 59, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, isVerySmallFont ? FontSize.Pt18 : FontSize.Pt24, 360, null, 0, 0);
            }

            /// <summary>
            /// Draws a pop-up panel above the icon row: the panel texture, an icon centred in its
            /// upper part and a label below. The panel is anchored to the icon slot's left edge
            /// minus 53 and moved 150 right when isRightNotLeft; leftStrong replaces the left
            /// position but not the scaling anchor.
            /// </summary>
            public static void DrawDropUp(Delegates.DelegateWithoutParameters onClick, Texture textureDropUp, Texture textureIcon, string label, bool isRightNotLeft, int iconIndex, int iconsCount, bool enabled = true, float opacity = 1, int leftStrong = -1)
            {
                ColorHelper.SetOpacity(opacity);
                int top = 417;
                // Five icons, index 2: the slot from GetLeftForIcon minus 53, plus 150 for a
                // right-hand panel.
                int left = GetLeftForIcon(iconIndex, iconsCount) - 53 + (isRightNotLeft ? 1 : 0) * 150;
                if (leftStrong != -1)
                {
                    left = leftStrong;
                }
                int containerLeft = GetLeftForIcon(iconIndex, iconsCount) - 53;
                int containerTop = 514;

                // The scaling anchor stays at the slot, so a panel moved by isRightNotLeft or
                // leftStrong scales around its icon.
                Rect dropUpRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, textureDropUp.width, textureDropUp.height, containerLeft, containerTop);
                GUI.DrawTexture(dropUpRect, textureDropUp);
                if (enabled)
                {
                    ButtonHelper.Button(dropUpRect, onClick);
                }
                // The icon is centred with 50 units kept free at the bottom of the panel for the
                // label.
                dropUpRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (textureDropUp.width - textureIcon.width) / 2, top + (textureDropUp.height - 50 - textureIcon.height) / 2, textureIcon.width, textureIcon.height, containerLeft, containerTop);
                GUI.DrawTexture(dropUpRect, textureIcon);
                FontHelper.SetFontSize(FontSize.Pt30);
                dropUpRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - 50, top + 45, textureDropUp.width + 100, 100, containerLeft, containerTop);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.alignment = TextAnchor.UpperCenter;
                labelStyle.normal.textColor = enabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
                LabelHelper.GuiLabel(dropUpRect, label, labelStyle);
                // ResetOpacity restores the opacity changed at the start so later drawing is
                // unaffected.
                ColorHelper.ResetOpacity();
            }

            /// <summary>
            /// Draws a buy button above an icon with its price. With buyUpgrade, the button sits
            /// above the fixed icon row and a click passes [upgrade type, level]; otherwise it is
            /// drawn inside the helicopter slider at top 0 and a click passes [helicopter model].
            /// Without enough money the click shows a not-enough-money alert instead.
            /// </summary>
            public static void DrawDropUpBuySell(Delegates.DelegateWithManyParameters onClick, HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel, string label, int price, bool isGold, int iconIndex, int iconsCount, bool isEnoughMoney, bool buyUpgrade)
            {
                // Upgrades anchor to the icon row at 514; helicopters anchor to the slider offset,
                // because they are drawn inside the slider's scroll view.
                int containerTop = buyUpgrade ? 514 : Consts.CornersTopTouchSliderOffset;
                Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonCenter"];
                int top = buyUpgrade ? 514 - Consts.CornersTopTouchSliderOffset : 0;
                // onSlider is the inverse of buyUpgrade, which selects the slot formula matching
                // where the button is drawn.
                int left = GetLeftForIcon(iconIndex, iconsCount, 0, !buyUpgrade);
                Rect iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, buttonTexture.width, buttonTexture.height, -1, containerTop);
                GUI.DrawTexture(iconRect, buttonTexture);
                if (isEnoughMoney)
                {
                    if (buyUpgrade)
                    {
                        ButtonHelper.Button(iconRect, onClick, new object[] { helicopterUpgradeType, helicopterUpgradeLevel });
                    }
                    else
                    {
                        ButtonHelper.Button(iconRect, onClick, new object[] { helicopterModelType });
                    }
                }
                else
                {
                    // The packed [bool, int] must match the casts in ShowNotEnoughMoneyMessage; a
                    // boxed price of another type would throw.
                    ButtonHelper.Button(iconRect, ShowNotEnoughMoneyMessage, new object[] { isGold, price });
                }
                FontHelper.SetFontSize(FontSize.Pt30);
                iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 10, buttonTexture.width, 100, left, containerTop);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.alignment = TextAnchor.UpperCenter;
                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                // The action label is drawn only when the player can pay; otherwise only the
                // greyed price shows, and it moves up from 50 to 30 units to fill the space.
                if (isEnoughMoney)
                {
                    LabelHelper.GuiLabel(iconRect, label.ToUpper(), labelStyle);
                }
                FontHelper.SetFontSize(FontSize.Pt24);
                string priceLabel = MoneyHelper.GetFormattedMoneyString(price);
                labelStyle.alignment = TextAnchor.UpperLeft;
                int labelWidth = StyleHelper.GetStringWidth(priceLabel, labelStyle);
                Texture currencyTexture = isGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
                int spacing = 5;
                // Price and currency icon are centred as one group: with a 150-wide button,
                // 40-wide price text, 20-wide icon and 5 spacing, the group starts 42 in, the icon
                // at 42 and the text at 67.
                iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (buttonTexture.width - labelWidth - currencyTexture.width - spacing) / 2 + currencyTexture.width + spacing, top + (isEnoughMoney ? 50 : 30), 500, 100, left, containerTop);
                if (isEnoughMoney)
                {
                    labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                }
                else
                {
                    labelStyle.normal.textColor = ColorHelper.DarkGreyColor;
                }
                LabelHelper.GuiLabel(iconRect, priceLabel, labelStyle);
                iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (buttonTexture.width - labelWidth - currencyTexture.width - spacing) / 2, top + (isEnoughMoney ? 50 : 30), currencyTexture.width, currencyTexture.height, left, containerTop);
                GUI.DrawTexture(iconRect, currencyTexture);
            }

            /// <summary>
            /// Helicopter variant. The upgrade type and level passed here are not read because
            /// buyUpgrade is false, and canClickButton decides between buying and the
            /// not-enough-money alert.
            /// </summary>
            public static void DrawDropUpBuySellHelicopter(Delegates.DelegateWithManyParameters onClick, HelicopterModelType helicopterModelType, string label, int price, bool isGold, int iconIndex, int iconsCount, bool canClickButton)
            {
                DrawDropUpBuySell(onClick, helicopterModelType, HelicopterUpgradeType.Strength, HelicopterUpgradeLevel.WithoutUpgrade, label, price, isGold, iconIndex, iconsCount, canClickButton, false);
            }

            /// <summary>
            /// Upgrade variant. The helicopter model passed here is not read because buyUpgrade is
            /// true.
            /// </summary>
            public static void DrawDropUpBuySellUpgrade(Delegates.DelegateWithManyParameters onClick, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel, string label, int price, bool isGold, int iconIndex, int iconsCount, bool isDrawingButton)
            {
                DrawDropUpBuySell(onClick, HelicopterModelType.Uh1, helicopterUpgradeType, helicopterUpgradeLevel, label, price, isGold, iconIndex, iconsCount, isDrawingButton, true);
            }

            /// <summary>
            /// Draws one skin tile in a row anchored to slot 5 of a six-icon layout: index 5 uses
            /// the highlighted panel and sits on that slot, and each lower index is 155 units
            /// further left. The tile is always clickable and passes [skin]; it then shows an icon
            /// or a BUY label, and below that the gold price or a line marking whether the skin is
            /// installed.
            /// </summary>
            public static void DrawDropUpBuySkin(Delegates.DelegateWithManyParameters onClick, Skin skin, Texture icon, string skinStyleName, int price, int iconIndex, int iconsCount, bool needToDrawIcon, bool needToDrawPrice, bool isInstalled)
            {
                // Affordability only affects the colour of the price; the tile stays clickable
                // either way.
                bool goldIsEnough = price <= Profile.Pilot.Gold;
                int containerTop = 514;
                int containerLeft = GetLeftForIcon(5, 6);

                Texture topDropTexture = iconIndex == 5 ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonCenter"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDropUpButtonNo"];
                int top = 514 - Consts.CornersTopTouchSliderOffset;
                // Index 3 lands 2 * 155 = 310 units left of slot 5.
                int left = GetLeftForIcon(5, 6) - (5 - iconIndex) * 155;
                Rect topDropRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, topDropTexture.width, topDropTexture.height, containerLeft, containerTop);
                GUI.DrawTexture(topDropRect, topDropTexture);
                ButtonHelper.Button(topDropRect, onClick, new object[] { skin });

                GUIStyle labelStyle = StyleHelper.LabelStyle;
                if (needToDrawIcon)
                {
                    topDropRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (topDropTexture.width - icon.width) / 2, top + 1 + (58 - icon.height) / 2, icon.width, icon.height, containerLeft, containerTop);
                    GUI.DrawTexture(topDropRect, icon);
                }
                else
                {
                    FontHelper.SetFontSize(FontSize.Pt30);
                    topDropRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + 1 + (59 - icon.height) / 2, topDropTexture.width, icon.height, containerLeft, containerTop);
                    labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                    labelStyle.alignment = TextAnchor.MiddleCenter;
                    // With no icon, the localized Buy text is centred where the icon would be;
                    // icon.height is still read for the position, so icon must not be null here.
                    LabelHelper.GuiLabel(topDropRect, LocalizationManager.ToLocalizedString(LocalizationKey.Buy).ToUpper(), labelStyle);
                }

                if (needToDrawPrice)
                {
                    FontHelper.SetFontSize(FontSize.Pt24);
                    string label = MoneyHelper.GetFormattedMoneyString(price);
                    labelStyle.alignment = TextAnchor.UpperLeft;
                    int labelWidth = StyleHelper.GetStringWidth(label, labelStyle);
                    Texture currencyTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"];
                    int spacing = 5;
                    topDropRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (topDropTexture.width - labelWidth - currencyTexture.width - spacing) / 2 + currencyTexture.width + spacing, top + 54, 500, 100, containerLeft, containerTop);
                    // The price is orange when the pilot's gold covers it and dark grey when it
                    // does not.
                    labelStyle.normal.textColor = goldIsEnough ? ColorHelper.OrangeColor : ColorHelper.DarkGreyColor;
                    LabelHelper.GuiLabel(topDropRect, label, labelStyle);
                    topDropRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (topDropTexture.width - labelWidth - currencyTexture.width - spacing) / 2, top + 54, currencyTexture.width, currencyTexture.height, containerLeft, containerTop);
                    GUI.DrawTexture(topDropRect, currencyTexture);
                }
                else
                {
                    Texture lineTexture = isInstalled ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSkinLineOn"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSkinLineOff"];
                    topDropRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 1, top + 59, lineTexture.width, lineTexture.height, containerLeft, containerTop);
                    GUI.DrawTexture(topDropRect, lineTexture);
                    // Installed skins with a style name longer than 5 characters are shifted 13
                    // units right on the line texture.
                    topDropRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 1 + (isInstalled && skinStyleName.Length > 5 ? 13 : 0), top + 59 + 3, lineTexture.width, lineTexture.height, containerLeft, containerTop);
                    FontHelper.SetFontSize(FontSize.Pt18);
                    labelStyle.normal.textColor = Color.black;
                    labelStyle.alignment = TextAnchor.UpperCenter;
                    LabelHelper.GuiLabel(topDropRect, skinStyleName.ToUpper(), labelStyle);
                }
            }

            /// <summary>
            /// Draws the experience line centred in a 700-wide area, filling any null text with the
            /// pilot's progress toward the next rank.
            /// </summary>
            public static void DrawExperienceLine(int left, int top, int leftNotScaleFrom, int topNotScaleFrom, string parameterName = null, string parameterValue = null)
            {
                if (parameterName == null)
                {
                    parameterName = GetExperienceStringLeftPart();
                }
                if (parameterValue == null)
                {
                    parameterValue = GetExperienceStringRightPart();
                }
                DrawStatisticsParameter(left, top, parameterName, parameterValue, leftNotScaleFrom, topNotScaleFrom, true, true, 700, 10, null, 10);
            }

            /// <summary>
            /// Draws the button that opens the group page; isRight moves it 187 units right of its
            /// usual 195 position.
            /// </summary>
            public static void DrawFacebookButton(bool createButtonAnyway = false, int topOffset = 0, bool isRight = false)
            {
                Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonFacebook"];
                Rect buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 195 + (isRight ? 187 : 0), 63 + Consts.MainWindowRightButtonTopOffset + topOffset, buttonTexture.width, buttonTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
                GUI.DrawTexture(buttonRect, buttonTexture);
                // createButtonAnyway is passed through to ButtonHelper, which decides what it
                // does.
                ButtonHelper.Button(buttonRect, Click.GoToFacebookGroup, createButtonAnyway: createButtonAnyway);
            }

            public static void DrawFaqButton(bool createButtonAnyway = false, int topOffset = 0)
            {
                Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonFaq"];
                Rect buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 195, 63 + Consts.MainWindowRightButtonTopOffset + topOffset, buttonTexture.width, buttonTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
                GUI.DrawTexture(buttonRect, buttonTexture);
                ButtonHelper.Button(buttonRect, Click.GoToChaosSiteFaq, createButtonAnyway: createButtonAnyway);
            }

            /// <summary>
            /// Draws the helicopter's full name in a strip near the top-left and, when the model
            /// has a money or experience bonus, a right-aligned bonus line below.
            /// </summary>
            public static void DrawHelicopterName(HelicopterModelType helicopterModelType)
            {
                string helicopterName = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).FullName;

                int top = 70;
                int padding = 6;
                int left = 21;
                Texture backTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelicopterName"];
                Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, backTexture.width, backTexture.height, -1, -1);
                GUI.DrawTexture(backRect, backTexture);
                FontHelper.SetFontSize(FontSize.Pt30);
                backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + padding, 500, 100, 0, top);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                LabelHelper.GuiLabel(backRect, helicopterName, labelStyle);

                int moneyBonus = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).MoneyBonusInPercentage;
                int experienceBonus = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).ExperienceBonusInPercentage;
                // Zero or negative bonuses hide the bonus line entirely.
                if (moneyBonus > 0 || experienceBonus > 0)
                {
                    FontHelper.SetFontSize(FontSize.Pt24);
                    // Experience bonus 10 and money bonus 20 read as "+10% XP bonus, +20% Silver
                    // bonus", with the words localized and the word "bonus" lowered.
                    string bonusLabel = "+" + experienceBonus + "% XP " + LocalizationManager.ToLocalizedString(LocalizationKey.Bonus).ToLower() + ", +" + moneyBonus + "% " + LocalizationManager.ToLocalizedString(LocalizationKey.Silver) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Bonus).ToLower();
                    // The 500-wide rect at x 450 ends at 950 and is anchored to 960, so the
                    // right-aligned text stays near the right screen edge.
                    backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 450, top + 100, 500, 100, 960, top);
                    labelStyle.alignment = TextAnchor.UpperRight;
                    labelStyle.normal.textColor = ColorHelper.OrangeColor;
                    LabelHelper.GuiLabel(backRect, bonusLabel, labelStyle);
                }
            }

            /// <summary>
            /// Draws one row of the helicopter stats panel: the label, its value (or weapon icons
            /// with counts) and a two-part bar. Rows are 50 units apart starting at 120, and the
            /// bar sits 28 below the text, so index 2 draws text at 220 and the bar at 248.
            /// </summary>
            public static void DrawHelicopterParameter(int index, string label, string value, float valueInPercentage, float additionalValueInPercentage = 0, string extraVal = null, bool drawWeaponIcons = false, string bullets = null, string rockets = null, string autoLocks = null, bool drawAdditionalNumber = true, bool invertColor = false)
            {
                FontHelper.SetFontSize(FontSize.Pt24);
                Texture barTexture;
                int top = 120 + 50 * index;
                int left = 25;
                Rect paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 500, 100, -1, -1);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                LabelHelper.GuiLabel(paramRect, label, labelStyle);

                if (!drawWeaponIcons)
                {
                    // Label width in layout units, so the value starts 15 units after the label on
                    // any screen size.
                    int labelWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier);
                    paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + labelWidth + 15, top, 500, 100, -1, -1);
                    labelStyle.normal.textColor = !invertColor ? ColorHelper.AlmostWhiteColor : Color.white;
                    LabelHelper.GuiLabel(paramRect, value, labelStyle);
                    // The extra " + value" text appears only when the additional share is
                    // positive, drawAdditionalNumber is set and extraVal is not empty.
                    if (additionalValueInPercentage > 0)
                    {
                        int valueWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(value)).x / DeviceMultipliers.SizeMultiplier);
                        paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + labelWidth + 15 + valueWidth, top, 500, 100, -1, -1);
                        if (drawAdditionalNumber && !string.IsNullOrEmpty(extraVal))
                        {
                            // The colour scheme is swapped relative to the base value, so base and
                            // extra text differ.
                            labelStyle.normal.textColor = invertColor ? ColorHelper.AlmostWhiteColor : Color.white;
                            string add = " + " + extraVal;
                            LabelHelper.GuiLabel(paramRect, add, labelStyle);
                        }
                    }
                }
                else
                {
                    labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                    // The weapon strip runs left to right: icon, 5 gap, count text, 15 gap;
                    // containerLeft advances by each measured width.
                    int containerLeft = left + (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier) + 15;
                    barTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeGunSmall"];
                    paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, top - 7, barTexture.width, barTexture.height, left, -1);
                    GUI.DrawTexture(paramRect, barTexture);
                    containerLeft += barTexture.width + 5;
                    paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, top, 500, 100, left, -1);
                    string pieceOfValue = bullets;
                    LabelHelper.GuiLabel(paramRect, pieceOfValue, labelStyle);
                    containerLeft += (int)(labelStyle.CalcSize(StyleHelper.GuiContent(pieceOfValue)).x / DeviceMultipliers.SizeMultiplier) + 15;
                    barTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeRocketSmall"];
                    paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, top - 7, barTexture.width, barTexture.height, left, -1);
                    GUI.DrawTexture(paramRect, barTexture);
                    containerLeft += barTexture.width + 5;
                    paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, top, 500, 100, left, -1);
                    pieceOfValue = rockets;
                    LabelHelper.GuiLabel(paramRect, pieceOfValue, labelStyle);
                    containerLeft += (int)(labelStyle.CalcSize(StyleHelper.GuiContent(pieceOfValue)).x / DeviceMultipliers.SizeMultiplier) + 15;
                    barTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeAutoLockSmall"];
                    paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, top - 7, barTexture.width, barTexture.height, left, -1);
                    GUI.DrawTexture(paramRect, barTexture);
                    containerLeft += barTexture.width + 5;
                    paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, top, 500, 100, left, -1);
                    pieceOfValue = autoLocks;
                    LabelHelper.GuiLabel(paramRect, pieceOfValue, labelStyle);
                }
                left = 18;
                top += 28;
                barTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
                paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, barTexture.width, barTexture.height, -1, -1);
                GUI.DrawTexture(paramRect, barTexture);
                // The fill area is 2 units narrower on each side than the back bar.
                int barWidth = barTexture.width - 4;
                barTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineFore"];
                ColorHelper.SetOpacity(invertColor ? 1 : 0.7f);
                // Fractions are not clamped: 0.5 of a 300-wide bar fills 150, while 1.2 would run
                // past the back bar.
                paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2, top + 2, (int)(barWidth * valueInPercentage), barTexture.height, left, top);
                GUI.DrawTexture(paramRect, barTexture);
                ColorHelper.SetOpacity(1);
                if (additionalValueInPercentage > 0)
                {
                    ColorHelper.SetOpacity(!invertColor ? 1 : 0.7f);
                    // The additional segment starts where the main fill ends: with a 300 bar, 0.5
                    // main and 0.2 extra, it starts at left + 152 and is 60 wide.
                    paramRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2 + (int)(barWidth * valueInPercentage), top + 2, (int)(barWidth * additionalValueInPercentage), barTexture.height, left, top);
                    GUI.DrawTexture(paramRect, barTexture);
                    ColorHelper.SetOpacity(1);
                }
            }

            /// <summary>
            /// Draws an icon slot and, if clickable, registers a click over the rect DrawIconPart
            /// returns.
            /// </summary>
            public static void DrawIcon(Texture icon, string label, Delegates.DelegateWithoutParameters onClick, int zeroBasedIndex, int numberOfIcons, bool isSelected = false, bool semiTransparentIfNotSelected = false, bool isClickable = true, float opacity = 1, bool semiTransparentLabelIfNotSelected = true, int paddingLeft = 0, bool onSlider = false)
            {
                Rect iconRect = DrawIconPart(icon, label, zeroBasedIndex, numberOfIcons, isSelected, semiTransparentIfNotSelected, isClickable, opacity, semiTransparentLabelIfNotSelected, paddingLeft, onSlider);
                if (isClickable)
                {
                    ButtonHelper.Button(iconRect, onClick);
                }
            }

            /// <summary>
            /// Overload with parameters for the click callback plus star, white-fill, vertical
            /// offset and gold-label options; the click rect again comes from DrawIconPart.
            /// </summary>
            public static void DrawIcon(Texture icon, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, int numberOfIcons, bool isSelected, bool semiTransparentIfNotSelected = false, bool isClickable = true, float opacity = 1, bool semiTransparentLabelIfNotSelected = true, int paddingLeft = 0, bool onSlider = false, bool isDrawingStars = false, float starsCount = 0, bool fillWhite = false, int iconTopOffsetRelativeToTheCenter = 0, bool isGold = false)
            {
                Rect iconRect = DrawIconPart(icon, label, zeroBasedIndex, numberOfIcons, isSelected, semiTransparentIfNotSelected, isClickable, opacity, semiTransparentLabelIfNotSelected, paddingLeft, onSlider, null, isDrawingStars, starsCount, fillWhite, iconTopOffsetRelativeToTheCenter, isGold);
                if (isClickable)
                {
                    ButtonHelper.Button(iconRect, onClick, parameters);
                }
            }

            /// <summary>
            /// Shared icon drawing: label above the slot, the icon centred in the corners frame,
            /// hover highlight, optional white wash, then either the frame or a text string, and
            /// optionally three rating stars. It returns the frame rect (or the text rect when
            /// iconString is set), which callers use as the click area, so the stars are not part
            /// of it.
            /// </summary>
            public static Rect DrawIconPart(Texture icon, string label, int iconZeroBasedIndex, int numberOfIcons, bool isSelected, bool semiTransparentIfNotSelected, bool isClickable, float opacity, bool semiTransparentLabelIfNotSelected, int paddingLeft, bool onSlider = false, string iconString = null, bool isDrawingStars = false, float starsCount = 0, bool fillWhite = false, int iconTopOffsetRelativeToTheCenter = 0, bool isGold = false)
            {
                // Unselected icons with semiTransparentIfNotSelected ignore the opacity argument
                // and use 0.5.
                if (!isSelected && semiTransparentIfNotSelected)
                {
                    opacity = 0.5f;
                }
                ColorHelper.SetOpacity(opacity);
                Rect iconRect;
                int containerLeft = GetLeftForIcon(iconZeroBasedIndex, numberOfIcons, paddingLeft, onSlider);
                // Inside the helicopter slider the slot is positioned in the scroll view's
                // coordinates; elsewhere it sits on the icon row at 514.
                int containerTop = onSlider ? Consts.CornersTopTouchSliderOffset : 514;
                // On desktop the Helicopter dialog moves the whole row 10 units lower;
                // DrawNavigationLine lowers its line there too.
                if (!Version.IsMobileOs && DialogsHelper.CurrentDialog == GameDialog.Helicopter)
                {
                    containerTop += 10;
                }
                if (!string.IsNullOrEmpty(label))
                {
                    DrawLabelForIcon(label.ToUpper(), containerLeft + Consts.CornersWidth / 2, isSelected, semiTransparentLabelIfNotSelected, onSlider, isGold);
                }
                int borderTextureWidth = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"].width;
                int borderTextureHeight = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"].height;
                if (icon != null)
                {
                    int left = (borderTextureWidth - icon.width) / 2;
                    // With stars, 20 units at the bottom are kept free, and
                    // iconTopOffsetRelativeToTheCenter shifts the icon before halving; a result
                    // below 0 is replaced with 5 so the icon never rises above the frame.
                    int top = (borderTextureHeight - (isDrawingStars ? 20 : 0) + iconTopOffsetRelativeToTheCenter - icon.height) / 2;
                    if (top < 0)
                    {
                        top = 5;
                    }
                    iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + left, containerTop + top, icon.width, icon.height, containerLeft, containerTop);
                    GUI.DrawTexture(iconRect, icon);
                    // The highlight is drawn over the icon and may change the opacity; the frame
                    // below sets its own opacity again.
                    DrawIconHighlight(iconRect);
                    if (fillWhite)
                    {
                        Texture whiteTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineFore"];
                        ColorHelper.SetOpacity(0.5f);
                        GUI.DrawTexture(iconRect, whiteTexture);
                        ColorHelper.SetOpacity(opacity);
                    }
                }
                Texture stateTexture = isSelected ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCornersBold"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"];
                iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, containerTop, stateTexture.width, stateTexture.height, -1, -1);
                // Selected frames are always opaque even when the icon is dimmed.
                float alpha = isSelected ? 1 : opacity;
                ColorHelper.SetOpacity(alpha);
                // A non-empty iconString is drawn as text in place of the frame texture, and its
                // rect becomes the click area.
                if (!string.IsNullOrEmpty(iconString))
                {
                    FontHelper.SetFontSize(FontSize.Pt24);
                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                    labelStyle.alignment = TextAnchor.UpperCenter;
                    iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndHeight, containerLeft, containerTop + 57, borderTextureWidth, borderTextureHeight - 4, containerLeft, containerTop);
                    LabelHelper.GuiLabel(iconRect, iconString, labelStyle);
                }
                else
                {
                    GUI.DrawTexture(iconRect, stateTexture);
                }
                Rect result = iconRect;
                if (isDrawingStars)
                {
                    int currentStarsCount = (int)starsCount;
                    // Exactly three stars; the third is gold and sits 5 units higher than the two
                    // silver ones.
                    for (int i = 0; i < 3; i++)
                    {
                        bool isGoldStar = i == 2;
                        stateTexture = i < currentStarsCount ? isGoldStar ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGoldStarOn"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSilverStarOn"] : isGoldStar ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGoldStarOff"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSilverStarOff"];
                        int zebraStarsSpacing = 29;
                        int zebraStarsLeft = 34;
                        int zebraStarsTop = isGoldStar ? 57 : 62;
                        iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + zebraStarsLeft + i * zebraStarsSpacing, containerTop + zebraStarsTop, stateTexture.width, stateTexture.height, containerLeft, containerTop);
                        GUI.DrawTexture(iconRect, stateTexture);
                        // Fractional part of the rating: for 1.5 stars, star 0 is on, star 1 is
                        // drawn off and then overlaid by an on texture clipped by GUI.BeginGroup
                        // to half its width, and star 2 is off.
                        if (starsCount != currentStarsCount && starsCount > i && starsCount < i + 1)
                        {
                            stateTexture = isGoldStar ? GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuGoldStarOn"] : GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSilverStarOn"];
                            iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + zebraStarsLeft + i * zebraStarsSpacing, containerTop + zebraStarsTop, (int)(stateTexture.width * (starsCount - currentStarsCount)), stateTexture.height, containerLeft, containerTop);
                            GUI.BeginGroup(iconRect);
                            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, stateTexture.width, stateTexture.height, -1, -1);
                            GUI.DrawTexture(rect, stateTexture);
                            GUI.EndGroup();
                        }
                    }
                }
                // Opacity goes back to 1 before returning so later drawing is not affected by this
                // slot.
                ColorHelper.SetOpacity(1);
                return result;
            }

            /// <summary>
            /// Left-hand window button: routes through DrawRightButtonsOnAnyWindow with isRight
            /// false and backSlash true, which selects the left-button textures.
            /// </summary>
            public static void DrawLeftButtonOnAnyWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, int windowLeft, int windowTop, int containerLeftNotScaleFrom, int containerTopNotScaleFrom, int buttonLeftOffset, int buttonTopOffset, TextAnchor textAnchor, bool isOrangeLabel = false, bool isCentralButton = false, bool isEnabled = true, bool createButtonAnyway = false, bool invertEnabledColor = false, bool isMarked = false)
            {
                DrawRightButtonsOnAnyWindow(onClick, parameters, label, windowLeft, windowTop, containerLeftNotScaleFrom, containerTopNotScaleFrom, buttonLeftOffset, buttonTopOffset, false, textAnchor, isOrangeLabel, isCentralButton, isEnabled, createButtonAnyway, isMarked, invertEnabledColor, true);
            }

            public static void DrawLeftButtonOnMainWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool isEnabled = true)
            {
                // Places the left button 50 units to the left of the main window origin at 120,
                // 63.
                DrawLeftButtonOnAnyWindow(onClick, parameters, label, 120, 63, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, -50, Consts.MainWindowRightButtonTopOffset, TextAnchor.UpperCenter, isOrangeLabel: false, isCentralButton: false, isEnabled: isEnabled, createButtonAnyway: false, invertEnabledColor: false, isMarked: false);
            }

            public static void DrawLeftButtonOnMainWindowSmall(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label)
            {
                DrawLeftButtonOnAnyWindow(onClick, parameters, label, Consts.MainWindowSmallLeft, 59, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, -50, Consts.MainWindowSmallRightButtonTopOffset, TextAnchor.UpperCenter, isOrangeLabel: false, isCentralButton: false, isEnabled: true, createButtonAnyway: false, invertEnabledColor: false, isMarked: false);
            }

            /// <summary>
            /// Draws the rewards as 145-unit rows in a vertical scroll view showing
            /// visibleNumberOfRewards rows. Three rewards with two visible make a 290-unit viewport
            /// over 435 units of content, allowing 145 units of scroll.
            /// </summary>
            public static void DrawListOfRewards(List<RewardBase> rewards, GuiMenuSlider slider, int left, int top, int leftNotScaleFrom, int topNotScaleFrom, int visibleNumberOfRewards = 2)
            {
                FontHelper.SetFontSize(FontSize.Pt24);
                int rewardItemHeight = 145;
                // Each reward tab is 20 shorter than its row, which leaves a gap between tabs.
                int rewardItemPadding = rewardItemHeight - 20;
                int descriptionWidth = 650;

                slider.BeginSlider(left, top, descriptionWidth, rewardItemHeight * visibleNumberOfRewards, leftNotScaleFrom, topNotScaleFrom, 0, 0, descriptionWidth, rewardItemHeight * rewards.Count, GuiMenuSliderType.Vertical, ScaleType.ScalePosition, ScaleType.ScalePosition);
                for (int i = 0; i < rewards.Count; i++)
                {
                    DrawReward(rewards[i], rewardItemHeight * i, rewardItemPadding);
                }
                // EndSlider must follow BeginSlider in the same pass; the scroll bar is drawn
                // afterwards so it stays fixed.
                slider.EndSlider();

                DrawRewardsScrollBar(slider, left, top, leftNotScaleFrom, topNotScaleFrom, visibleNumberOfRewards, rewardItemHeight);
            }

            /// <summary>
            /// Top-left main button: the 250 by 60 hit area at the screen corner is registered
            /// first so its result can switch the texture to pushed in the same frame.
            /// </summary>
            public static void DrawMainTopButton(string label, Delegates.DelegateWithoutParameters onClick, bool isEnabled = true)
            {
                Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, 250, 60, -1, -1);
                bool buttonTouched = false;
                if (isEnabled)
                {
                    buttonTouched = ButtonHelper.Button(labelRect, onClick);
                }
                // label.ToUpper() throws NullReferenceException if label is null.
                DrawMainTopButtonPrivate(buttonTouched, label.ToUpper(), isEnabled);
            }

            public static void DrawMainTopButton(string label, Delegates.DelegateWithManyParameters onClick, object[] objects, bool isEnabled = true)
            {
                Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 0, 250, 60, -1, -1);
                bool buttonTouched = false;
                if (isEnabled)
                {
                    buttonTouched = ButtonHelper.Button(labelRect, onClick, objects);
                }
                DrawMainTopButtonPrivate(buttonTouched, label.ToUpper(), isEnabled);
            }

            /// <summary>
            /// Draws the large main window at 120, 63 with its scaling anchor, plus a caption when
            /// the label is not empty.
            /// </summary>
            public static void DrawMainWindow(string label = null)
            {
                Texture windowTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"];
                int left = 120;
                int top = 63;
                int width = windowTexture.width;
                int height = windowTexture.height;
                Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
                GUI.DrawTexture(backRect, windowTexture);

                if (!string.IsNullOrEmpty(label))
                {
                    DrawWindowCaption(label, false, false);
                }
            }

            /// <summary>
            /// Draws the small main window. Both branches on inGame produce top 59 and the same
            /// anchor, so inGame only reaches the caption.
            /// </summary>
            public static void DrawMainWindowSmall(string label = null, bool inGame = false)
            {
                Texture windowTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowSmall"];
                int left = Consts.MainWindowSmallLeft;
                const int topInMenu = 59;
                int top = inGame ? 59 : topInMenu;
                int width = windowTexture.width;
                int height = windowTexture.height;
                Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, height, Consts.MainWindowSmallLeftNotScaleFrom, inGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(backRect, windowTexture);

                if (!string.IsNullOrEmpty(label))
                {
                    DrawWindowCaption(label, true, inGame, 7);
                }
            }

            /// <summary>
            /// Draws a map image in the small window, either 123 units from its left edge or
            /// centred against the main window texture's width.
            /// </summary>
            public static void DrawMapAtWindowSmall(Texture map, float opacity = 1, bool toRight = true)
            {
                int left = Consts.MainWindowSmallLeft;
                int top = 59;
                int containerLeft = toRight ? left + 123 : left + (GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"].width - map.width) / 2;
                Rect mapRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, top + 112, map.width, map.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                ColorHelper.SetOpacity(opacity);
                GUI.DrawTexture(mapRect, map);
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Draws a single-line message box and returns the text after this frame's input. On
            /// desktop it is a real GUI.TextField; on mobile it is a label that opens the device
            /// input through onInputClick, and the message comes back unchanged.
            /// </summary>
            public static string DrawMessageInputBox(Delegates.DelegateWithManyParameters onInputClick, Delegates.DelegateWithManyParameters onOkClick, Delegates.DelegateWithManyParameters onCancelClick, string message, int containerLeft, int containerTop, int left, int top, float opacity = 1, float timeLeftToSendMessage = 0, int maxLength = 45)
            {
                string result = message;

                FontHelper.SetFontSize(FontSize.Pt30);
                Texture inputTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTextBox"];
                Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + left, containerTop + top, inputTexture.width, inputTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(backRect, inputTexture);
                // While a send cooldown is running, the box is not clickable on mobile.
                if (Version.IsMobileOs && timeLeftToSendMessage <= 0)
                {
                    ButtonHelper.Button(backRect, onInputClick);
                }

                GUIStyle labelStyle = GuiMenuManager.Instance.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                int leftShift = left + 10;
                int topShift = top + 10;
                backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + leftShift, containerTop + topShift, inputTexture.width - 10, inputTexture.height - 10, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                if (Version.IsMobileOs)
                {
                    if (!string.IsNullOrEmpty(message))
                    {
                        LabelHelper.GuiLabel(backRect, message, labelStyle);
                    }
                    else
                    {
                        labelStyle.normal.textColor = ColorHelper.LightGreyColor;
                        // The placeholder shows the remaining cooldown rounded up, so 2.3 seconds
                        // left appears as 3; at 0 or below no number is shown.
                        string labelToDraw = LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourMessage) + (timeLeftToSendMessage <= 0 ? string.Empty : " " + Mathf.CeilToInt(timeLeftToSendMessage));
                        LabelHelper.GuiLabel(backRect, labelToDraw, labelStyle);
                    }
                }
                else
                {
                    // The control is named and then focused every frame, so keyboard input always
                    // goes to this field while it is drawn; maxLength caps the text the field
                    // accepts.
                    GUI.SetNextControlName("TEXTBOX");
                    result = GUI.TextField(backRect, message, maxLength, labelStyle);
                    GUI.FocusControl("TEXTBOX");
                }

                return result;
            }

            /// <summary>
            /// Draws the mission result panel: caption, reward and bonus lines, total, an optional
            /// new mission, and a rank box that either announces a promotion with its gold reward
            /// and unlocked helicopters or shows experience progress.
            /// </summary>
            public static void DrawMissionCompleteBox(bool isSucceeded, string bonus1Label, int bonus1Value, float bonus1Percentage, string bonus2Label, int bonus2Value, float bonus2Percentage, int missionMoney, float moneyPercentage, int missionExperience, Rank oldRank, Rank newRank, string newMission)
            {
                // Each amount is its base value times its percentage, rounded down: 1000 at 1.5
                // gives 1500, and 333 at 0.5 gives 166.
                int totalBonus1 = Mathf.FloorToInt(bonus1Value * bonus1Percentage);
                int totalBonus2 = Mathf.FloorToInt(bonus2Value * bonus2Percentage);
                int totalMissionMoney = Mathf.FloorToInt(missionMoney * moneyPercentage);
                // The total shown is the sum of the rounded parts, not the rounded sum of the
                // unrounded values.
                int totalMoneyEarned = totalBonus1 + totalBonus2 + totalMissionMoney;

                string label = LocalizationManager.ToLocalizedString(LocalizationKey.Mission) + " " + (isSucceeded ? LocalizationManager.ToLocalizedString(LocalizationKey.Completed).ToLower() : LocalizationManager.ToLocalizedString(LocalizationKey.Failed).ToLower());
                DrawMainWindowSmall(label, true);

                Texture boxMmissionTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMissionBox"];
                Rect boxMmissionRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, 116, boxMmissionTexture.width, boxMmissionTexture.height - 35, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(boxMmissionRect, boxMmissionTexture);

                GUIStyle labelStyle = StyleHelper.LabelStyle;
                FontHelper.SetFontSize(FontSize.Pt30);
                labelStyle.alignment = TextAnchor.UpperLeft;

                int top = 129;

                string rewardLabel = LocalizationManager.ToLocalizedString(LocalizationKey.Reward) + ":";
                string rewardValue = MoneyHelper.GetFormattedMoneyString(totalMissionMoney, true);
                DrawStatisticsParameter(Consts.MainWindowSmallLeft, top, rewardLabel, rewardValue, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, true, true, 700, 10, null, 10);
                // Each statistics line is 32 units below the previous; absent bonuses do not leave
                // gaps.
                top += 32;
                if (bonus1Label != null)
                {
                    string bonus1 = bonus1Label + ":";
                    string bonus1Value1 = MoneyHelper.GetFormattedMoneyString(totalBonus1, true);
                    // drawValue is false when the bonus percentage is 0, so the label appears
                    // without an amount.
                    DrawStatisticsParameter(Consts.MainWindowSmallLeft, top, bonus1, bonus1Value1, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, bonus1Percentage != 0, true, 700, 10, null, 10);
                    top += 32;
                }
                if (bonus2Label != null)
                {
                    string bonus1 = bonus2Label + ":";
                    string bonus1Value1 = MoneyHelper.GetFormattedMoneyString(totalBonus2, true);
                    DrawStatisticsParameter(Consts.MainWindowSmallLeft, top, bonus1, bonus1Value1, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, bonus2Percentage != 0, true, 700, 10, null, 10);
                    top += 32;
                }
                string total = LocalizationManager.ToLocalizedString(LocalizationKey.Total) + ":";
                string totalValue = MoneyHelper.GetFormattedMoneyString(totalMoneyEarned, true) + "   XP " + MoneyHelper.GetFormattedMoneyString(missionExperience);
                DrawStatisticsParameter(Consts.MainWindowSmallLeft, top, total, totalValue, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, true, true, 700, 10, null, 10);
                top += 32;
                if (newMission != null)
                {
                    string newMissionString = LocalizationManager.ToLocalizedString(LocalizationKey.NewMissionAvaliable) + ":";
                    string newMissionValue = newMission;
                    DrawStatisticsParameter(Consts.MainWindowSmallLeft, top, newMissionString, newMissionValue, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, true, true, 700, 10, null, 10);
                }
                // The rank box starts at a fixed 304 regardless of how many lines were drawn
                // above.
                top = 304;
                // Rank
                boxMmissionTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuNewRankBox"];
                boxMmissionRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, top, boxMmissionTexture.width, boxMmissionTexture.height - 10, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(boxMmissionRect, boxMmissionTexture);
                top += 13;
                // A promotion is detected only by the two ranks differing.
                if (newRank != oldRank)
                {
                    string newRankString = LocalizationManager.ToLocalizedString(LocalizationKey.NewRankAchieved) + ":";
                    string newRankValue = RankHelper.GetRankString(newRank);
                    DrawStatisticsParameter(Consts.MainWindowSmallLeft, top, newRankString, newRankValue, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, true, true, 700, 10, RankHelper.GetTextureOfRank(newRank), 10);
                    bool younGotAMoneyReward = true;
                    if (younGotAMoneyReward)
                    {
                        // Each extra promotion line gets its own box 47 units lower, with the text
                        // 13 units inside it.
                        top += 47;
                        boxMmissionRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, top, boxMmissionTexture.width, boxMmissionTexture.height - 10, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                        GUI.DrawTexture(boxMmissionRect, boxMmissionTexture);
                        string youGotAReward = LocalizationManager.ToLocalizedString(LocalizationKey.YouGot) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Gold).ToLower() + ":";
                        string rewardGot = RankHelper.GetGoldRewardForRank(newRank).ToString();
                        top += 13;
                        DrawStatisticsParameter(Consts.MainWindowSmallLeft, top, youGotAReward, rewardGot, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, true, true, 700, 10, CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"], 5);
                    }
                    HelicopterModelType[] newHelicopters = RankHelper.GetNewHelicoptersForRank(oldRank, newRank);
                    // Helicopters unlocked between the old and new rank are listed by short name
                    // separated by ", "; with none, the box is skipped.
                    if (newHelicopters.Length > 0)
                    {
                        top += 47;
                        boxMmissionRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, top, boxMmissionTexture.width, boxMmissionTexture.height - 10, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                        GUI.DrawTexture(boxMmissionRect, boxMmissionTexture);
                        string newHelicoptersString = LocalizationManager.ToLocalizedString(LocalizationKey.YouOpenedNextHelicopters) + ":";
                        string newHelicoptersValue = string.Empty;
                        for (int i = 0; i < newHelicopters.Length; i++)
                        {
                            HelicopterModelType helicopterModelType = newHelicopters[i];
                            newHelicoptersValue += HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).ShortName;
                            if (i != newHelicopters.Length - 1)
                            {
                                newHelicoptersValue += ", ";
                            }
                        }
                        top += 13;
                        DrawStatisticsParameter(Consts.MainWindowSmallLeft, top, newHelicoptersString, newHelicoptersValue, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, true, true, 700, 10, null, 10);
                    }
                }
                else
                {
                    // Without a promotion the rank box shows progress toward the next rank
                    // instead.
                    DrawExperienceLine(Consts.MainWindowSmallLeft, top, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                }
            }

            /// <summary>
            /// Draws a mission picture inside the small window, 2 units in and 127 below its top.
            /// </summary>
            public static void DrawMissionImageAtWindowSmall(Texture image)
            {
                int left = Consts.MainWindowSmallLeft;
                int top = 59;
                Rect mapRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 2, top + 127, image.width, image.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(mapRect, image);
            }

            /// <summary>
            /// Draws the strip behind the bottom icon row across the full width, 5 units lower on
            /// the desktop Helicopter dialog to follow the row's 10-unit shift there.
            /// </summary>
            public static void DrawNavigationLine()
            {
                Texture navigationLineTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconsBackLine"];
                Rect navigationLineRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, 0, Version.IsMobileOs || DialogsHelper.CurrentDialog != GameDialog.Helicopter ? Consts.CornersBackLineTop : Consts.CornersBackLineTop + 5, navigationLineTexture.width, navigationLineTexture.height, -1, -1);
                GUI.DrawTexture(navigationLineRect, navigationLineTexture);
            }

            /// <summary>
            /// Draws the status bar right to left from x 940: gold, a 20-unit gap, silver, a
            /// 60-unit gap, then the pilot name. The invisible buttons use widths measured in the
            /// previous frame, because each button is registered before its group is drawn and
            /// measured.
            /// </summary>
            public static void DrawPlayerStatusBarInfo()
            {
                int padding = 60;
                int right = 940;

                // The button spans the money group using last frame's moneyWidth; on the first
                // frame it is the initial 300.
                DrawPlayerStatusBarInfoButton(right - moneyWidth, right, GoToPurchasePage);

                int rightToLeft = right;
                // Each parameter returns its drawn width, so right moves left past it.
                right -= DrawPlayerStatusBarInfoParameter(right, CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"], MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Gold), ColorHelper.OrangeColor);
                right -= 20;
                right -= DrawPlayerStatusBarInfoParameter(right, CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverBig"], MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Money), ColorHelper.LightGreyColor);

                // Stores this frame's money group width for the next frame's button.
                moneyWidth = rightToLeft - right;

                right -= padding;

                DrawPlayerStatusBarInfoButton(right - pilotNameWidth, right, GoToProfilePage);

                rightToLeft = right;
                right -= DrawPlayerStatusBarInfoParameter(right, GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPlayerName"], Profile.Pilot.DisplayedName, ColorHelper.DarkGreyColor);

                // Stores the name group width for the next frame's profile button.
                pilotNameWidth = rightToLeft - right;
            }

            /// <summary>
            /// Draws the reward announcement: small window, congratulation box, scrollable reward
            /// list and a Next icon. Layout tightens when there is more than one reward so the list
            /// fits.
            /// </summary>
            public static void DrawPresentReward(List<RewardBase> rewards, Delegates.DelegateWithoutParameters onNextClick, GuiMenuSlider slider)
            {
                string label = LocalizationManager.ToLocalizedString(LocalizationKey.WellDone).ToUpper();
                DrawMainWindowSmall(label, true);

                // A single reward gets more space above and a taller box than several rewards do.
                bool severalRewards = rewards.Count > 1;
                int top = 59 + (severalRewards ? 57 : 64);

                Texture boxMmissionTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMissionBox"];
                Rect boxMmissionRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft, top, boxMmissionTexture.width, severalRewards ? 82 : 90, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                GUI.DrawTexture(boxMmissionRect, boxMmissionTexture);

                GUIStyle labelStyle = StyleHelper.LabelStyle;
                FontHelper.SetFontSize(FontSize.Pt30);
                labelStyle.alignment = TextAnchor.UpperLeft;
                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;

                int padding = 20;
                string congadulations = LocalizationManager.ToLocalizedString(LocalizationKey.Congradulations);
                boxMmissionRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft + padding, severalRewards ? top + 8 : top + 11, boxMmissionTexture.width, boxMmissionTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                LabelHelper.GuiLabel(boxMmissionRect, congadulations, labelStyle);
                string issuedNextReward = LocalizationManager.ToLocalizedString(LocalizationKey.IssuedNextRewards) + ":";
                boxMmissionRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft + padding, severalRewards ? top + 42 : top + 45, boxMmissionTexture.width, boxMmissionTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                LabelHelper.GuiLabel(boxMmissionRect, issuedNextReward, labelStyle);

                // Two rewards are visible at once; more require scrolling.
                DrawListOfRewards(rewards, slider, Consts.MainWindowSmallLeft + 30, severalRewards ? top + 87 : top + 110, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, 2);

                // One-icon row with the Next icon selected; it does not dim.
                DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconNext"], LocalizationManager.ToLocalizedString(LocalizationKey.Next).ToUpper(), onNextClick, 0, 1, true, false);
            }

            public static void DrawProfileInfoTexture(int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset)
            {
                Texture pilotInfoTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPilotInfo"];
                Rect pilotInfoRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset, topOffset, pilotInfoTexture.width, pilotInfoTexture.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(pilotInfoRect, pilotInfoTexture);
            }

            /// <summary>
            /// Draws the cover texture over a profile item at the given opacity, then restores full
            /// opacity.
            /// </summary>
            public static void DrawProfileItemCover(int containerLeft, int containerTop, int leftOffset, int topOffset, float opacity = 1)
            {
                ColorHelper.SetOpacity(opacity);
                Texture pilotCoverTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuProfileItemCover"];
                Rect pilotCoverRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + leftOffset, containerTop + topOffset, pilotCoverTexture.width, pilotCoverTexture.height, containerLeft, containerTop);
                GUI.DrawTexture(pilotCoverRect, pilotCoverTexture);
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Draws a right-aligned line ending 635 units right of leftOffset, orange or light
            /// blue.
            /// </summary>
            public static void DrawProfilePilotName(string label, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1, bool isOrange = false)
            {
                ColorHelper.SetOpacity(opacity);
                int left = leftOffset + 635;
                int width = 500;
                // A 500-wide rect whose right edge is at left; right alignment makes the text end
                // there.
                int containerLeft = left - width;
                int top = topOffset + Consts.ProfileItemFirstLineTopOffset;

                Rect pilotNameRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft, top, width, 100, leftNotScaleFrom, topNotScaleFrom);
                GUIStyle labelStyle = GuiMenuManager.Instance.LabelStyle;
                labelStyle.normal.textColor = isOrange ? ColorHelper.OrangeColor : ColorHelper.LightBlueColor;
                labelStyle.alignment = TextAnchor.UpperRight;
                LabelHelper.GuiLabel(pilotNameRect, label, labelStyle);
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Draws the rank name 230 units right of leftOffset, on the profile item's first line.
            /// </summary>
            public static void DrawProfileRankLabel(Rank rank, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1)
            {
                ColorHelper.SetOpacity(opacity);
                string rankLabel = RankHelper.GetRankString(rank);
                int left = leftOffset + 230;
                int top = topOffset + Consts.ProfileItemFirstLineTopOffset;
                Rect pilotNameRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 500, 100, leftNotScaleFrom, topNotScaleFrom);
                GUIStyle labelStyle = GuiMenuManager.Instance.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.LightBlueColor;
                LabelHelper.GuiLabel(pilotNameRect, rankLabel, labelStyle);
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Draws the rank emblem centred on the point 98, 35 from the given offsets, whatever
            /// its texture size.
            /// </summary>
            public static void DrawProfileRankTexture(Rank rank, int leftNotScaleFrom, int topNotScaleFrom, int leftOffset, int topOffset, float opacity = 1)
            {
                ColorHelper.SetOpacity(opacity);
                Texture texture = RankHelper.GetTextureOfRank(rank);
                int left = leftOffset + 98 - texture.width / 2;
                int top = topOffset + 35 - texture.height / 2;
                Rect rankRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height, leftNotScaleFrom, topNotScaleFrom);
                GUI.DrawTexture(rankRect, texture);
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Right-hand window button; routes through DrawRightButtonsOnAnyWindow with isRight
            /// true and no orange or central styling.
            /// </summary>
            public static void DrawRightButtonOnAnyWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, int windowLeft, int windowTop, int containerLeftNotScaleFrom, int containerTopNotScaleFrom, int buttonLeftOffset, int buttonTopOffset, TextAnchor textAnchor, bool isEnabled = true, bool createButtonAnyway = false, bool invertEnabledColor = false, bool isMarked = false)
            {
                DrawRightButtonsOnAnyWindow(onClick, parameters, label, windowLeft, windowTop, containerLeftNotScaleFrom, containerTopNotScaleFrom, buttonLeftOffset, buttonTopOffset, true, textAnchor, false, false, isEnabled, createButtonAnyway, isMarked, invertEnabledColor);
            }

            public static void DrawRightButtonOnMainWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool isEnabled = true, bool invertEnabledColor = false, bool isMarked = false, bool createButtonAnyway = false)
            {
                // Uses the main window origin and the shared right-button offsets.
                DrawRightButtonOnAnyWindow(onClick, parameters, label, 120, 63, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, Consts.MainWindowRightButtonLeftOffset, Consts.MainWindowRightButtonTopOffset, TextAnchor.UpperCenter, isEnabled, createButtonAnyway, invertEnabledColor, isMarked);
            }

            public static void DrawRightButtonOnMainWindowSmall(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool isEnabled = true, bool inGame = false, bool invertEnabledColor = false)
            {
                // Both inGame branches pick the same top and anchor; only isEnabled and
                // invertEnabledColor are passed on from the flags.
                DrawRightButtonOnAnyWindow(onClick, parameters, label, Consts.MainWindowSmallLeft, inGame ? 59 : 59, Consts.MainWindowSmallLeftNotScaleFrom, inGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowSmallTopNotScaleFrom, Consts.MainWindowSmallRightButtonLeftOffset, Consts.MainWindowSmallRightButtonTopOffset, TextAnchor.UpperCenter, isEnabled: isEnabled, invertEnabledColor: invertEnabledColor);
            }

            /// <summary>
            /// Core window-button drawing. The texture is chosen in order of priority: right or
            /// left (marked or not), then backSlash, then orange label, then central, each later
            /// rule replacing the earlier. A larger invisible hit rect is registered only when
            /// enabled, and the pushed texture shows while the button reports a press unless it is
            /// marked. The label colour comes from isEnabled and invertEnabledColor.
            /// </summary>
            public static void DrawRightButtonsOnAnyWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, int windowLeft, int windowTop, int containerLeftNotScaleFrom, int containerTopNotScaleFrom, int buttonLeftOffset, int buttonTopOffset, bool isRight, TextAnchor textAnchor, bool isOrangeLabel = false, bool isCentralButton = false, bool isEnabled = true, bool createButtonAnyway = false, bool isMarked = false, bool invertEnabledColor = false, bool backSlash = false)
            {
                FontHelper.SetFontSize(FontSize.Pt30);
                Texture buttonTexture = isRight ? isMarked ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightButtonMarked"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightButton"] : isMarked ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightLeftButtonMarked"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightLeftButton"];
                if (backSlash)
                {
                    buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftButton"];
                }
                if (isOrangeLabel)
                {
                    buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmLabel"];
                }
                if (isCentralButton)
                {
                    buttonTexture = isMarked ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmButtonMarked"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmButton"];
                }
                Rect buttonRect;
                if (isEnabled)
                {
                    // The hit rect reaches 30 units above the texture and is 33 taller than it.
                    buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + buttonLeftOffset, windowTop + buttonTopOffset - 30, buttonTexture.width, buttonTexture.height + 33, containerLeftNotScaleFrom, containerTopNotScaleFrom);
                    if (AlertHelper.NeedToExtendButtonRegion)
                    {
                        // With extended regions the hit rect grows by 100 units in each dimension,
                        // starting 20 left and 50 up, so neighbouring buttons may overlap.
                        buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + buttonLeftOffset - 20, windowTop + buttonTopOffset - 50, buttonTexture.width + 100, buttonTexture.height + 100, containerLeftNotScaleFrom, containerTopNotScaleFrom);
                    }
                    if (ButtonHelper.Button(buttonRect, onClick, parameters, createButtonAnyway: createButtonAnyway))
                    {
                        // A marked button keeps its marked texture while pressed.
                        if (!isMarked)
                        {
                            buttonTexture = isRight ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightButtonPushed"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRightLeftButtonPushed"];
                            if (backSlash)
                            {
                                buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftButtonPushed"];
                            }
                            if (isCentralButton)
                            {
                                buttonTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuConfirmButtonPushed"];
                            }
                        }
                    }
                }
                buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, windowLeft + buttonLeftOffset, windowTop + buttonTopOffset, buttonTexture.width, buttonTexture.height, containerLeftNotScaleFrom, containerTopNotScaleFrom);
                GUI.DrawTexture(buttonRect, buttonTexture);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                // Enabled without invert, or disabled with invert, gives the normal label; enabled
                // with invert gives grey; disabled without invert gives dark grey.
                if (isEnabled && !invertEnabledColor || !isEnabled && invertEnabledColor)
                {
                    labelStyle.normal.textColor = isOrangeLabel ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                }
                else if (isEnabled && invertEnabledColor)
                {
                    labelStyle.normal.textColor = ColorHelper.GreyColor;
                }
                else
                {
                    labelStyle.normal.textColor = ColorHelper.DarkGreyColor;
                }

                labelStyle.alignment = textAnchor;
                // Left-aligned labels start 38 units in, which leaves room for a price icon drawn
                // after the text by the top-button helpers.
                int left = textAnchor == TextAnchor.UpperCenter ? windowLeft + buttonLeftOffset : textAnchor == TextAnchor.UpperLeft ? windowLeft + buttonLeftOffset + 38 : windowLeft + buttonLeftOffset;
                // Centred labels get a box 20 wider on right buttons and 20 narrower on left ones;
                // right-aligned labels lose 20 units.
                int width = textAnchor == TextAnchor.UpperCenter ? buttonTexture.width + (isRight ? 20 : -20) : textAnchor == TextAnchor.UpperRight ? buttonTexture.width - 20 : buttonTexture.width;
                buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, windowTop + buttonTopOffset + Consts.MainWindowBottomButtonNameTopOffset, width, buttonTexture.height, containerLeftNotScaleFrom, containerTopNotScaleFrom);
                LabelHelper.GuiLabel(buttonRect, label, labelStyle);
            }

            public static void DrawRightLeftButtonOnAnyWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, int windowLeft, int windowTop, int containerLeftNotScaleFrom, int containerTopNotScaleFrom, int buttonLeftOffset, int buttonTopOffset, TextAnchor textAnchor, bool isOrangeLabel = false, bool isCentralButton = false, bool isEnabled = true, bool createButtonAnyway = false, bool invertEnabledColor = false, bool isMarked = false)
            {
                DrawRightButtonsOnAnyWindow(onClick, parameters, label, windowLeft, windowTop, containerLeftNotScaleFrom, containerTopNotScaleFrom, buttonLeftOffset, buttonTopOffset, false, textAnchor, isOrangeLabel, isCentralButton, isEnabled, createButtonAnyway, isMarked, invertEnabledColor);
            }

            public static void DrawRightLeftButtonOnMainWindow(Delegates.DelegateWithManyParameters onClick, object[] parameters, string label, bool invertEnabledColor = false, bool isMarked = false, bool createButtonAnyway = false, bool isEnabled = true)
            {
                DrawRightLeftButtonOnAnyWindow(onClick, parameters, label, 120, 63, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, Consts.MainWindowRightLeftButtonLeftOffset, Consts.MainWindowRightButtonTopOffset, TextAnchor.UpperCenter, false, false, isEnabled, createButtonAnyway, invertEnabledColor, isMarked);
            }

            /// <summary>
            /// Draws a left/right pair, or a left/centre/right group, whose right end stays at the
            /// same place. Without the centre button, left is at 596 and right at 596 + 154; with
            /// it, the group moves 182 left, so left is at 414, centre at 568 and right at 750.
            /// </summary>
            public static void DrawRightLeftButtonsAtCenter(Delegates.DelegateWithManyParameters onClickLeft, object[] parametersLeft, string labelLeft, bool isEnabledLeft, Delegates.DelegateWithManyParameters onClickRight, object[] parametersRight, string labelRight, bool isEnabledRight, int top = 70, bool createButtonAnyway = false, bool drawCenterButton = false, Delegates.DelegateWithManyParameters onClickCenter = null, object[] parametersCenter = null, string labelCenter = null, bool isEnabledCenter = true)
            {
                int containerLeft = 596;
                int leftLeftButtonLeftOffset = 0;
                int leftRightButtonLeftOffset = 154;
                int leftCenterButtonLeftOffset = leftRightButtonLeftOffset;
                int centerButtonWidth = 182;
                int rightButtonLeftOffset = drawCenterButton ? leftRightButtonLeftOffset + centerButtonWidth : leftRightButtonLeftOffset;
                if (drawCenterButton)
                {
                    containerLeft -= centerButtonWidth;
                }
                // Each button is its own container at the group origin and top, so the group
                // scales as one unit around that point.
                DrawRightButtonsOnAnyWindow(onClickLeft, parametersLeft, labelLeft, containerLeft, top, containerLeft, top, leftLeftButtonLeftOffset, 0, false, TextAnchor.UpperCenter, false, false, isEnabledLeft, createButtonAnyway);
                if (drawCenterButton)
                {
                    DrawRightButtonsOnAnyWindow(onClickCenter, parametersCenter, labelCenter, containerLeft, top, containerLeft, top, leftCenterButtonLeftOffset, 0, true, TextAnchor.UpperCenter, false, true, isEnabledCenter, createButtonAnyway);
                }
                DrawRightButtonsOnAnyWindow(onClickRight, parametersRight, labelRight, containerLeft, top, containerLeft, top, rightButtonLeftOffset, 0, true, TextAnchor.UpperCenter, false, false, isEnabledRight, createButtonAnyway);
            }

            /// <summary>
            /// Draws the support button; clicking opens the support form with the device id and
            /// pilot name.
            /// </summary>
            public static void DrawSiteButton(bool createButtonAnyway = false, int topOffset = 0)
            {
                Texture buttonTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuButtonSite"];
                Rect buttonRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 49, 63 + Consts.MainWindowRightButtonTopOffset + topOffset, buttonTexture.width, buttonTexture.height, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
                GUI.DrawTexture(buttonRect, buttonTexture);
                ButtonHelper.Button(buttonRect, Click.GoToChaosSiteSupport, createButtonAnyway: createButtonAnyway);
            }

            /// <summary>
            /// Draws a labelled horizontal slider with its value text after the label and an
            /// optional hint on the track. value is read and written: GUI.HorizontalSlider returns
            /// the thumb position limited to [minValue, maxValue]. The track and thumb styles are
            /// rebuilt from the skin's built-in slider styles on every call, scaled by
            /// SizeMultiplier.
            /// </summary>
            public static void DrawSlider(int left, int top, string label, string text, ref float value, float minValue, float maxValue, bool isLong = false, bool isBigSlider = false, string hint = null, bool isLeftNotRight = true, bool notOnScroll = false)
            {
                int sliderContainerLeft = 0;
                int sliderContainerTop = 0;
                // notOnScroll anchors the slider to the main window; otherwise the container is 0,
                // 0, as inside a scroll area.
                if (notOnScroll)
                {
                    sliderContainerLeft = Consts.MainWindowLeftNotScaleFrom;
                    sliderContainerTop = Consts.MainWindowTopNotScaleFrom;
                }
                int sliderTop = 37;
                int labelLeft = 10;
                int textHighlightPadding = 14;

                FontHelper.SetFontSize(FontSize.Pt36);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                int labelWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(label)).x / DeviceMultipliers.SizeMultiplier);
                // The value text starts after the measured label plus 14 units, so it stays next
                // to labels of any length.
                Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + labelLeft + labelWidth + textHighlightPadding, top, 500, 100, sliderContainerLeft, sliderContainerTop);
                if (text != null)
                {
                    LabelHelper.GuiLabel(labelRect, text, labelStyle);
                }

                Texture sliderTexture = isLong ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBackBig"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBack"];
                GUIStyle sliderBackground = new GUIStyle("horizontalslider");
                // The cast to Texture2D throws InvalidCastException if the texture is another
                // Texture type.
                sliderBackground.normal.background = (Texture2D)sliderTexture;
                sliderBackground.fixedWidth = sliderTexture.width * DeviceMultipliers.SizeMultiplier;
                sliderBackground.fixedHeight = 58 * DeviceMultipliers.SizeMultiplier;
                // Negative left and right padding lets the thumb travel slightly past the track
                // ends.
                sliderBackground.padding.left = (int)(-8 * DeviceMultipliers.SizeMultiplier);
                sliderBackground.padding.right = (int)(-7 * DeviceMultipliers.SizeMultiplier);
                sliderBackground.padding.top = (int)(4 * DeviceMultipliers.SizeMultiplier);
                Texture sliderHandleTexture = isBigSlider ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderBigThumb"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSliderThumb"];
                GUIStyle sliderHandle = new GUIStyle("horizontalsliderthumb");
                sliderHandle.normal.background = (Texture2D)sliderHandleTexture;
                sliderHandle.fixedWidth = sliderHandleTexture.width * DeviceMultipliers.SizeMultiplier;
                sliderHandle.fixedHeight = 50 * DeviceMultipliers.SizeMultiplier;

                labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top + sliderTop, sliderTexture.width, sliderTexture.height, sliderContainerLeft, sliderContainerTop);
                // The track rect uses the texture's own size, while fixedWidth and fixedHeight on
                // the styles set the drawn track and thumb size in pixels.
                value = GUI.HorizontalSlider(labelRect, value, minValue, maxValue, sliderBackground, sliderHandle);

                if (hint != null)
                {
                    labelStyle.normal.textColor = ColorHelper.LightGreyColor;
                    const int hintPadding = 15;
                    // By default the hint is left-aligned 15 units in; otherwise it is
                    // right-aligned with 15 units cut from the right.
                    if (!isLeftNotRight)
                    {
                        labelStyle.alignment = TextAnchor.UpperRight;
                    }
                    labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + (isLeftNotRight ? hintPadding : 0), top + 9 + sliderTop, sliderTexture.width - (!isLeftNotRight ? hintPadding : 0), sliderTexture.height, sliderContainerLeft, sliderContainerTop);
                    LabelHelper.GuiLabel(labelRect, hint, labelStyle);
                }
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                labelStyle.alignment = TextAnchor.UpperLeft;
                labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + labelLeft, top, 750, 100, sliderContainerLeft, sliderContainerTop);
                LabelHelper.GuiLabel(labelRect, label, labelStyle);
            }

            /// <summary>
            /// Draws one scoreboard row. Big rows show the rank emblem, position number, rank and
            /// helicopter, the player's name, a frags/deaths/crashes line, silver and experience
            /// with the bonus part split out, and a final custom line. Small rows show number,
            /// frags, deaths, helicopter, rank and name on one line.
            /// </summary>
            public static void DrawStatisticsItem(bool isMine, bool isBig, int topOffset, string number, Rank rank, string captionRight, Color userColor, int earnedMoney, int earnedExperience, int frags, int death, string line1OrangePart, string line1WhitePart, bool hasGottenGold, HelicopterModelType? helicopterModelType)
            {
                string captionLeft = RankHelper.GetRankString(rank);

                Texture boxTexture = isBig ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuStatisticsBig4Lines"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuStatisticsSmall"];
                int top = topOffset;
                int left = 0;
                int containerLeft = 0;
                int containerTop = 0;
                Rect boxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, boxTexture.width, boxTexture.height, containerLeft, containerTop);
                GUI.DrawTexture(boxRect, boxTexture);

                GUIStyle labelStyle = StyleHelper.LabelStyle;

                if (isBig)
                {
                    DrawProfileRankTexture(rank, containerLeft, containerTop, left + 27, top);
                }

                if (!string.IsNullOrEmpty(number))
                {
                    FontHelper.SetFontSize(FontSize.Pt72);
                    // Between size multipliers 0.9 and 0.94 the 72 pt number uses the Gost58 font
                    // instead of the one FontHelper set.
                    if (DeviceMultipliers.SizeMultiplier < .94f && DeviceMultipliers.SizeMultiplier > .9f)
                    {
                        GUI.skin.font = CommonGameObject.Instance.GameFonts["GUI/Fonts/Gost58"];
                    }
                    // The number's box starts 50 units above the row and is centred vertically, so
                    // the large digits are centred on the row.
                    boxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + 15, top - 50, 500, (isBig ? 64 : 58) + 100, containerLeft, containerTop);
                    labelStyle.normal.textColor = isMine ? ColorHelper.OrangeColor : ColorHelper.AlmostWhiteColor;
                    labelStyle.alignment = TextAnchor.MiddleLeft;
                    LabelHelper.GuiLabel(boxRect, number, labelStyle);
                    labelStyle.alignment = TextAnchor.UpperLeft;
                }

                if (isBig)
                {
                    if (!string.IsNullOrEmpty(captionLeft))
                    {
                        FontHelper.SetFontSize(FontSize.Pt36);
                        int rankLeftPadding = 245;
                        boxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + rankLeftPadding, top + 9, 500, 100, containerLeft, containerTop);
                        labelStyle.normal.textColor = ColorHelper.LightGreyColor;
                        LabelHelper.GuiLabel(boxRect, captionLeft, labelStyle);
                        if (helicopterModelType != null)
                        {
                            Texture texture = GuiMenuCommon.Hangar.GetTextureForHelicopter((HelicopterModelType)helicopterModelType);
                            // Helicopter picture at half size, placed just after the rank text and
                            // centred on a 58-unit line.
                            boxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + rankLeftPadding + StyleHelper.GetStringWidth(captionLeft, labelStyle) + 10, top + (58 - texture.height / 2) / 2, texture.width / 2, texture.height / 2, containerLeft, containerTop);
                            GUI.DrawTexture(boxRect, texture);
                        }
                    }
                    if (!string.IsNullOrEmpty(captionRight))
                    {
                        FontHelper.SetFontSize(FontSize.Pt36);
                        int rightNamePadding = left + 647;
                        int labelWidth = 500;
                        int labelLeft = rightNamePadding - labelWidth;
                        boxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, labelLeft, top + 9, labelWidth, 100, containerLeft, containerTop);
                        labelStyle.normal.textColor = userColor;
                        labelStyle.alignment = TextAnchor.UpperRight;
                        LabelHelper.GuiLabel(boxRect, captionRight, labelStyle);
                    }
                }
                FontHelper.SetFontSize(FontSize.Pt30);
                int leftLabelShift = isBig ? 68 : 12;
                labelStyle.alignment = TextAnchor.UpperLeft;
                int padding = 28;
                const int escapeOfTheBackground = 33;
                int rightToLeft = isBig ? escapeOfTheBackground : 82;
                string parameterName;
                string parameterValue;
                if (isBig)
                {
                    int topMarginForLongLine = 49;
                    // Starts at the offset computed in the previous frame, so the row is centred
                    // one frame after its width changes.
                    rightToLeft = fragsAndDeathsLeftOffset;
                    parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Frags);
                    parameterValue = frags.ToString();
                    rightToLeft += DrawStatisticsParameter(left + rightToLeft, top + leftLabelShift, parameterName, parameterValue, containerLeft, containerTop, true, false, spacing: 10);
                    rightToLeft += padding;
                    int deathsMissions = 0;
                    if (GameContent.Instance != null)
                    {
                        // Mission crashes are the pilot's total crashes minus those counted up to
                        // this round, taken only when GameContent exists; otherwise 0.
                        deathsMissions = Profile.Pilot.Crashes - GameContent.Instance.MyCrashesByThisRound;
                    }
                    int deathsWithoutMissions = death - deathsMissions;
                    // When either part would be negative, all deaths are shown as deaths and the
                    // crashes entry below is skipped.
                    if (deathsMissions < 0 || deathsWithoutMissions < 0)
                    {
                        deathsWithoutMissions = death;
                    }
                    parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Deaths);
                    parameterValue = deathsWithoutMissions.ToString();
                    rightToLeft += DrawStatisticsParameter(left + rightToLeft, top + leftLabelShift, parameterName, parameterValue, containerLeft, containerTop, true, false, spacing: 10);
                    // Example: 5 deaths with 2 mission crashes show Deaths 3 and Crashes 2.
                    if (deathsMissions >= 0 && death - deathsMissions >= 0)
                    {
                        rightToLeft += padding;
                        parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Crashes);
                        parameterValue = deathsMissions.ToString();
                        rightToLeft += DrawStatisticsParameter(left + rightToLeft, top + leftLabelShift, parameterName, parameterValue, containerLeft, containerTop, true, false, spacing: 10);
                    }
                    // Centres the measured row in 700 units for the next frame: a 400-wide row
                    // gives (700 - 400) / 2 = 150.
                    fragsAndDeathsLeftOffset = (700 - (rightToLeft - fragsAndDeathsLeftOffset)) / 2;
                    leftLabelShift += topMarginForLongLine;
                    // The bonuses come from the local pilot's current helicopter and installed
                    // upgrades, not from this row's helicopterModelType.
                    HelicopterModelTypeDataBase helicopterTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType);
                    bool helicopterIsGold = helicopterTypeData.IsGold;
                    bool moneyBonusIsInstalled = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver);
                    int helicopterMoneyBonus = helicopterIsGold ? helicopterTypeData.MoneyBonusInPercentage : 0;
                    // GetMoneyPercentage returns a multiplier; 1.1 becomes a 10 percent bonus
                    // after rounding.
                    int moneyBonus = Mathf.RoundToInt(moneyBonusIsInstalled ? (HelicopterBoosts.GetMoneyPercentage() - 1) * 100 : 0);
                    parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Silver);
                    // Removes both bonuses from the total: 1300 earned with a 20 percent
                    // helicopter bonus and 10 percent upgrade gives 1300 / 1.3 = 1000, shown as
                    // "1000 + 30% bonus = 1300".
                    int earnedMoneyWithoutBonus = (int)(earnedMoney / (1f + helicopterMoneyBonus / 100f + moneyBonus / 100f));
                    parameterValue = MoneyHelper.GetFormattedMoneyString(earnedMoneyWithoutBonus);
                    if (helicopterIsGold || moneyBonusIsInstalled)
                    {
                        parameterValue += string.Format(" + {0}% {1} = {2}", helicopterMoneyBonus + moneyBonus, LocalizationManager.ToLocalizedString(LocalizationKey.Bonus).ToLower(), MoneyHelper.GetFormattedMoneyString(earnedMoney));
                    }
                    DrawStatisticsParameter(left, top + leftLabelShift, parameterName, parameterValue, containerLeft, containerTop, true, true, 700, 10, null, 10);
                    leftLabelShift += topMarginForLongLine;

                    bool experienceBonusIsInstalled = UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp);
                    int helicopterExperienceBonus = helicopterIsGold ? helicopterTypeData.ExperienceBonusInPercentage : 0;
                    int experienceBonus = Mathf.RoundToInt(experienceBonusIsInstalled ? (HelicopterBoosts.GetExperiencePercentage() - 1) * 100 : 0);
                    parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Experience);
                    // Same split for experience, using the helicopter's experience bonus and the
                    // experience upgrade.
                    int earnedExperienceWithoutBonus = (int)(earnedExperience / (1f + helicopterExperienceBonus / 100f + experienceBonus / 100f));
                    parameterValue = MoneyHelper.GetFormattedMoneyString(earnedExperienceWithoutBonus);
                    if (helicopterIsGold || experienceBonusIsInstalled)
                    {
                        parameterValue += string.Format(" + {0}% {1} = {2}", helicopterExperienceBonus + experienceBonus, LocalizationManager.ToLocalizedString(LocalizationKey.Bonus).ToLower(), MoneyHelper.GetFormattedMoneyString(earnedExperience));
                    }
                    DrawStatisticsParameter(left, top + leftLabelShift, parameterName, parameterValue, containerLeft, containerTop, true, true, 700, 10, null, 10);

                    leftLabelShift += topMarginForLongLine;
                    // The gold icon is added to the last line only when hasGottenGold is true.
                    DrawStatisticsParameter(left, top + leftLabelShift, line1OrangePart, line1WhitePart, containerLeft, containerTop, true, true, 700, 10, hasGottenGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldBig"] : null, 5);
                }
                else
                {
                    // Small rows start the frags entry at 82 units, leaving room for the number.
                    parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Frags);
                    parameterValue = frags.ToString();
                    rightToLeft += DrawStatisticsParameter(left + rightToLeft, top + leftLabelShift, parameterName, parameterValue, containerLeft, containerTop, true, false, spacing: 10);
                    rightToLeft += padding;
                    parameterName = LocalizationManager.ToLocalizedString(LocalizationKey.Deaths);
                    parameterValue = death.ToString();
                    rightToLeft += DrawStatisticsParameter(left + rightToLeft, top + leftLabelShift, parameterName, parameterValue, containerLeft, containerTop, true, false, spacing: 10);
                    if (helicopterModelType != null)
                    {
                        Texture texture = GuiMenuCommon.Hangar.GetTextureForHelicopter((HelicopterModelType)helicopterModelType);
                        boxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + rightToLeft + 5, top + (boxTexture.height - texture.height / 2) / 2, texture.width / 2, texture.height / 2, containerLeft, containerTop);
                        GUI.DrawTexture(boxRect, texture);
                    }
                    // Rank and name meet at x 550: the rank is right-aligned ending 10 units
                    // before it, and the name starts there.
                    int rightLeft = 550;
                    if (!string.IsNullOrEmpty(captionLeft))
                    {
                        FontHelper.SetFontSize(FontSize.Pt36);
                        int rankLeftPadding = rightLeft - 10;
                        int labelWidth = 500;
                        int labelLeft = rankLeftPadding - labelWidth;
                        boxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + labelLeft, top + 9, labelWidth, 100, containerLeft, containerTop);
                        labelStyle.normal.textColor = ColorHelper.LightGreyColor;
                        labelStyle.alignment = TextAnchor.UpperRight;
                        LabelHelper.GuiLabel(boxRect, captionLeft, labelStyle);
                    }
                    if (!string.IsNullOrEmpty(captionRight))
                    {
                        FontHelper.SetFontSize(FontSize.Pt36);
                        boxRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + rightLeft, top + 9, 500, 100, containerLeft, containerTop);
                        labelStyle.normal.textColor = userColor;
                        labelStyle.alignment = TextAnchor.UpperLeft;
                        LabelHelper.GuiLabel(boxRect, captionRight, labelStyle);
                    }
                }
            }

            /// <summary>
            /// Draws "name value [icon]" on one line, optionally centred in widthForCentred, and
            /// returns the width used: label width + value width + spacing, plus icon padding and
            /// width when an icon is given. The value width counts even when drawValue is false, so
            /// callers laying out a row keep the same spacing.
            /// </summary>
            public static int DrawStatisticsParameter(int left, int top, string parameterName, string parameterValue, int containerLeft = 0, int containerTop = 0, bool drawValue = true, bool isCentered = false, int widthForCentred = 700, int spacing = 10, Texture iconAfterLabel = null, int iconPaddingLeft = 10)
            {
                int length = 0;
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                int labelWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(parameterName)).x / DeviceMultipliers.SizeMultiplier);
                int valueWidth = (int)(labelStyle.CalcSize(StyleHelper.GuiContent(parameterValue)).x / DeviceMultipliers.SizeMultiplier);
                int paramAndValueWidth = labelWidth + valueWidth;
                // Centring uses the name and value widths only, without spacing or icon: a 100
                // name and 150 value in 700 units start at left + 225.
                int centredLeft = left + (isCentered ? (widthForCentred - paramAndValueWidth) / 2 : 0);

                length = labelWidth;
                Rect backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, centredLeft, top, 500, 100, containerLeft, containerTop);
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                LabelHelper.GuiLabel(backRect, parameterName, labelStyle);

                int valueLeft = centredLeft + labelWidth + spacing;
                length += valueWidth + spacing;
                backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, valueLeft, top, 500, 100, containerLeft, containerTop);
                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                if (drawValue)
                {
                    LabelHelper.GuiLabel(backRect, parameterValue, labelStyle);
                }
                if (iconAfterLabel != null)
                {
                    length += iconPaddingLeft + iconAfterLabel.width;
                    // The icon is vertically centred on a point 19 units below the text top.
                    backRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, valueLeft + valueWidth + iconPaddingLeft, top + 19 - iconAfterLabel.height / 2, iconAfterLabel.width, iconAfterLabel.height, containerLeft, containerTop);
                    GUI.DrawTexture(backRect, iconAfterLabel);
                }
                return length;
            }

            /// <summary>
            /// Icon slot showing a text string in place of the frame; the click area is the text
            /// rect returned by DrawIconPart.
            /// </summary>
            public static void DrawStringOnIcon(string icon, string label, Delegates.DelegateWithManyParameters onClick, object[] parameters, int zeroBasedIndex, int numberOfIcons, bool isSelected, bool semiTransparentIfNotSelected = false, bool isClickable = true, float opacity = 1, bool semiTransparentLabelIfNotSelected = true, int paddingLeft = 0, bool onSlider = false, bool isGold = false)
            {
                Rect iconRect = DrawIconPart(null, label, zeroBasedIndex, numberOfIcons, isSelected, semiTransparentIfNotSelected, isClickable, opacity, semiTransparentLabelIfNotSelected, paddingLeft, onSlider, icon, false, 0, false, 0, isGold);
                if (isClickable)
                {
                    ButtonHelper.Button(iconRect, onClick, parameters);
                }
            }

            /// <summary>
            /// Draws a light-blue line across the top of the screen, optionally centred in the
            /// 960-unit width.
            /// </summary>
            public static void DrawTextAtTheTopOfTheScreen(string label, int leftOffset = 0, bool isCentred = false)
            {
                Rect textAtTopRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, leftOffset, 1, 960, 200, 0, 0);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.alignment = isCentred ? TextAnchor.UpperCenter : TextAnchor.UpperLeft;
                labelStyle.normal.textColor = ColorHelper.LightBlueColor;
                LabelHelper.GuiLabel(textAtTopRect, label, labelStyle);
            }

            /// <summary>
            /// Draws the dialog title plate next to the top-left button, with the title
            /// upper-cased.
            /// </summary>
            public static void DrawTitle(string title, string hint = null)
            {
                title = title.ToUpper();
                Texture titleTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTitle"];
                Rect titleRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 164, Consts.TopButtonsTop, titleTexture.width, titleTexture.height, 34, -1);
                GUI.DrawTexture(titleRect, titleTexture);

                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.LightBlueColor;
                // The label offset is multiplied by SizeMultiplier before scaling, so it varies
                // with device size.
                titleRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 214, Consts.TopButtonsTop + (int)(Consts.TopButtonsLabelTopOffset * DeviceMultipliers.SizeMultiplier), 500, 100, 34, Consts.TopButtonsTop);
                LabelHelper.GuiLabel(titleRect, title, labelStyle);
            }

            /// <summary>
            /// Top centre button with an optional price. In the GameCenter dialog it scales with
            /// the main window's top; elsewhere it uses its own top. With a price, the label is
            /// left-aligned and the currency icon and amount follow it.
            /// </summary>
            public static void DrawTopCentralButton(int left, int top, string label, Delegates.DelegateWithManyParameters onClick, bool isEnabled = true, bool invertColor = false, bool isMarked = false, bool drawPrice = false, int price = 0, bool isGold = true)
            {
                int containerTop = DialogsHelper.CurrentDialog == GameDialog.GameCenter ? Consts.MainWindowTopNotScaleFrom : top;
                DrawRightLeftButtonOnAnyWindow(onClick, null, label, left, top, Consts.MainWindowLeftNotScaleFrom, containerTop, Consts.MainWindowRightLeftCentralButtonLeftOffset, 0, drawPrice ? TextAnchor.UpperLeft : TextAnchor.UpperCenter, false, true, isEnabled, invertEnabledColor: invertColor, isMarked: isMarked);
                if (drawPrice)
                {
                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    // Price position: label width plus 51 units, then the amount 29 units further;
                    // the left and right variants use their own constants for their textures.
                    int width = StyleHelper.GetStringWidth(label, labelStyle);
                    width += 51;
                    Texture currencyTexture = isGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
                    Rect currencyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, width + left + Consts.MainWindowRightLeftCentralButtonLeftOffset, top + 7, currencyTexture.width, currencyTexture.height, Consts.MainWindowLeftNotScaleFrom, top);
                    GUI.DrawTexture(currencyRect, currencyTexture);
                    currencyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 29 + width + left + Consts.MainWindowRightLeftCentralButtonLeftOffset, top + 3, 500, 100, Consts.MainWindowLeftNotScaleFrom, top);
                    labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                    LabelHelper.GuiLabel(currencyRect, MoneyHelper.GetFormattedMoneyString(price), labelStyle);
                }
            }

            /// <summary>
            /// Left top button; same as DrawTopCentralButton but with the left-button offset and
            /// price gaps of 49 and 27.
            /// </summary>
            public static void DrawTopLeftButton(int left, int top, string label, Delegates.DelegateWithManyParameters onClick, bool isEnabled = true, bool invertColor = false, bool isMarked = false, bool drawPrice = false, int price = 0, bool isGold = true)
            {
                int containerTop = DialogsHelper.CurrentDialog == GameDialog.GameCenter ? Consts.MainWindowTopNotScaleFrom : top;
                DrawRightLeftButtonOnAnyWindow(onClick, null, label, left, top, Consts.MainWindowLeftNotScaleFrom, containerTop, Consts.MainWindowRightLeftLeftButtonLeftOffset, 0, drawPrice ? TextAnchor.UpperLeft : TextAnchor.UpperCenter, false, false, isEnabled, invertEnabledColor: invertColor, isMarked: isMarked);
                if (drawPrice)
                {
                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    int width = StyleHelper.GetStringWidth(label, labelStyle);
                    width += 49;
                    Texture currencyTexture = isGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
                    Rect currencyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, width + left + Consts.MainWindowRightLeftLeftButtonLeftOffset, top + 7, currencyTexture.width, currencyTexture.height, Consts.MainWindowLeftNotScaleFrom, top);
                    GUI.DrawTexture(currencyRect, currencyTexture);
                    currencyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 27 + width + left + Consts.MainWindowRightLeftLeftButtonLeftOffset, top + 3, 500, 100, Consts.MainWindowLeftNotScaleFrom, top);
                    labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                    LabelHelper.GuiLabel(currencyRect, MoneyHelper.GetFormattedMoneyString(price), labelStyle);
                }
            }

            /// <summary>
            /// Right top button; same pattern with the right-button offset and price gaps of 45 and
            /// 25.
            /// </summary>
            public static void DrawTopRightButton(int left, int top, string label, Delegates.DelegateWithManyParameters onClick, bool isEnabled = true, bool invertColor = false, bool isMarked = false, bool drawPrice = false, int price = 0, bool isGold = true)
            {
                int containerTop = DialogsHelper.CurrentDialog == GameDialog.GameCenter ? Consts.MainWindowTopNotScaleFrom : top;
                DrawRightButtonOnAnyWindow(onClick, null, label, left, top, Consts.MainWindowLeftNotScaleFrom, containerTop, Consts.MainWindowRightButtonLeftOffset, 0, drawPrice ? TextAnchor.UpperLeft : TextAnchor.UpperCenter, isEnabled, invertEnabledColor: invertColor, isMarked: isMarked);
                if (drawPrice)
                {
                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    int width = StyleHelper.GetStringWidth(label, labelStyle);
                    width += 45;
                    Texture currencyTexture = isGold ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuSilverSmall"];
                    Rect currencyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, width + left + Consts.MainWindowRightButtonLeftOffset, top + 7, currencyTexture.width, currencyTexture.height, Consts.MainWindowLeftNotScaleFrom, top);
                    GUI.DrawTexture(currencyRect, currencyTexture);
                    currencyRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, width + 25 + left + Consts.MainWindowRightButtonLeftOffset, top + 3, 500, 100, Consts.MainWindowLeftNotScaleFrom, top);
                    labelStyle.normal.textColor = isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor;
                    LabelHelper.GuiLabel(currencyRect, MoneyHelper.GetFormattedMoneyString(price), labelStyle);
                }
            }

            /// <summary>
            /// Draws a window's title plate with a right-aligned orange caption. The origin is the
            /// small or main window, or 0, 0 when onSlider is set, so the caption can be drawn in a
            /// scroll view's local coordinates.
            /// </summary>
            public static void DrawWindowCaption(string label, bool isSmallWindow, bool inGame, int topOffset = 7, bool isLongTexture = false, bool onSlider = false)
            {
                FontHelper.SetFontSize(FontSize.Pt36);
                int left = isSmallWindow ? Consts.MainWindowSmallLeft : 120;
                int top = isSmallWindow ? inGame ? 59 : 59 : 63;
                int containerLeft = isSmallWindow ? Consts.MainWindowSmallLeftNotScaleFrom : Consts.MainWindowLeftNotScaleFrom;
                int containerTop = isSmallWindow ? inGame ? Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowSmallTopNotScaleFrom : Consts.MainWindowTopNotScaleFrom;
                if (onSlider)
                {
                    left = 0;
                    top = 0;
                    containerLeft = 0;
                    containerTop = 0;
                }
                Texture titleTexture = isLongTexture ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuWindowHeadComplete"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuMainWindowHead"];
                // The long texture is drawn 3 units further left, and the plate sits 1 (small) or
                // 2 (main) units left of the window edge.
                Rect titleRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowHeadLeft + left + (isLongTexture ? -3 : 0) + (isSmallWindow ? -1 : -2), topOffset + top, titleTexture.width, titleTexture.height, containerLeft, containerTop);
                GUI.DrawTexture(titleRect, titleTexture);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                labelStyle.alignment = TextAnchor.UpperRight;
                const int rightOffset = 70;
                const int topOffset2 = 2;
                // The caption box is 70 units narrower than the plate, so right-aligned text stops
                // before the plate's right end.
                titleRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowHeadLeft + left, topOffset2 + top + topOffset, titleTexture.width - rightOffset, 100, containerLeft, containerTop);
                LabelHelper.GuiLabel(titleRect, label, labelStyle);
            }

            /// <summary>
            /// Draws two striped bands that scroll in opposite directions by offsetting their
            /// texture coordinates by plus and minus Time.fixedTime.
            /// </summary>
            public static void DrawZebra()
            {
                Texture zebraLeftTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuZebraLeft"];
                Rect zebraLeftRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 44, Screen.width, zebraLeftTexture.height, 0, -1);
                // The width is forced to the full screen after scaling so the band always spans
                // it.
                zebraLeftRect.width = Screen.width;
                // Screen.width and texture.width are both ints, so the repeat count is truncated:
                // a 1024-wide screen with a 100-wide texture repeats it 10 times.
                GUI.DrawTextureWithTexCoords(zebraLeftRect, zebraLeftTexture, new Rect(-Time.fixedTime, 0, Screen.width / zebraLeftTexture.width, 1f));
                Texture zebraRightTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuZebraRight"];
                Rect zebraRightRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, 499, Screen.width, zebraRightTexture.height, 0, -1);
                zebraRightRect.width = Screen.width;
                GUI.DrawTextureWithTexCoords(zebraRightRect, zebraRightTexture, new Rect(Time.fixedTime, 0, Screen.width / zebraRightTexture.width, 1f));
            }

            /// <summary>
            /// Empty at the maximum rank; otherwise the localized "experience to next rank" caption
            /// with a colon.
            /// </summary>
            public static string GetExperienceStringLeftPart()
            {
                return Profile.Pilot.Rank == RankHelper.MaxRank ? string.Empty : LocalizationManager.ToLocalizedString(LocalizationKey.ExperienceNextRank) + ":";
            }

            /// <summary>
            /// At the maximum rank, the senior-rank message; otherwise "current / needed" with the
            /// experience required for the next rank.
            /// </summary>
            public static string GetExperienceStringRightPart()
            {
                return Profile.Pilot.Rank == RankHelper.MaxRank ? LocalizationManager.ToLocalizedString(LocalizationKey.YouHaveTheSeniorRank) : MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Experience) + " / " + MoneyHelper.GetFormattedMoneyString(RankHelper.GetMinExperienceForRank(RankHelper.GetNextRank(Profile.Pilot.Rank)));
            }

            /// <summary>
            /// Left edge of icon slot iconZeroBasedIndex, with slots 162 units wide. Off the slider
            /// the row is centred in 960 units and nudged 6 right: five icons give (960 - 810) / 2
            /// + 6 = 81 for index 0. On the slider, fewer than five icons are centred as if there
            /// were one more; five or more start at 0 in the scroll view.
            /// </summary>
            public static int GetLeftForIcon(int iconZeroBasedIndex, int numberOfIcons, int paddingLeft = 0, bool onSlider = false)
            {
                int iconWidth = 162;
                if (onSlider)
                {
                    if (numberOfIcons < 5)
                    {
                        // Three icons on the slider: (960 - 162 * 4) / 2 = 156 for index 0, then
                        // 318 and 480.
                        return (960 - paddingLeft - iconWidth * (numberOfIcons + 1)) / 2 + iconZeroBasedIndex * iconWidth;
                    }
                    return iconZeroBasedIndex * iconWidth;
                }
                return (960 - paddingLeft - iconWidth * numberOfIcons) / 2 + iconZeroBasedIndex * iconWidth + 6;
            }

            public static void ResetDescriptionScroll()
            {
                descriptionSlider.ScrollPositionY = 0;
            }

            /// <summary>
            /// Shows a notification saying which currency is missing and the price. Element 0 must
            /// be a boxed bool and element 1 a boxed int. The alert's action is GoToPurchasePage
            /// unless the price is in silver and purchases cannot be made, in which case the action
            /// is null.
            /// </summary>
            public static void ShowNotEnoughMoneyMessage(object[] isGoldAndPrice)
            {
                bool isGold = (bool)isGoldAndPrice[0];
                int price = (int)isGoldAndPrice[1];
                // The NotEnough text is formatted with the currency name in slot 0; ItCosts takes
                // the price in slot 0 and the currency in slot 1.
                string firstLine = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnough), isGold ? LocalizationManager.ToLocalizedString(LocalizationKey.Gold) : LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
                string secondText = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.ItCosts), price, isGold ? LocalizationManager.ToLocalizedString(LocalizationKey.Gold) : LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
                Delegates.DelegateWithManyParameters goToPurchase = null;
                AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), firstLine + ". " + secondText, false, !MoneyHelper.CanMakePurchase && !isGold ? goToPurchase : GoToPurchasePage, isGoldAndPrice, null, null, false, 0f, true, false, false);
            }

            /// <summary>
            /// Scrolls the shared description to its end, but only when the user is neither
            /// touching it nor letting it coast, so an auto-scroll never overrides a manual one.
            /// </summary>
            public static void SlideDescriptionSliderToTheBottom()
            {
                if (!descriptionSlider.IsTouched && !descriptionSlider.IsMoving)
                {
                    descriptionSlider.ScrollPositionY = descriptionSlider.MaxScrollPositionY;
                }
            }

            public static void UpdateDescriptionSlider()
            {
                descriptionSlider.Update();
            }

            /// <summary>
            /// Full-screen loading overlay: a texture across the whole 960 by 640 layout at
            /// textureOpacity and a centred label at labelOpacity. A labelOpacity of 0 or less
            /// skips the label; a null label uses the localized Loading text.
            /// </summary>
            public static void DrawLoadingScreen(float textureOpacity = 0.7f, float labelOpacity = 0.6f, string label = null)
            {
                if (label == null)
                {
                    label = LocalizationManager.ToLocalizedString(LocalizationKey.Loading);
                }
                FontHelper.SetFontSize(FontSize.Pt36);
                // ScalePositionAndSize scales both dimensions, so the rect covers the screen on
                // any aspect ratio.
                Rect labelRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, 0, 0, 960, 640, -1, -1);
                Texture leftLineTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
                ColorHelper.SetOpacity(textureOpacity);
                GUI.DrawTexture(labelRect, leftLineTexture);
                if (labelOpacity > 0f)
                {
                    ColorHelper.SetOpacity(labelOpacity);
                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    labelStyle.normal.textColor = ColorHelper.OrangeColor;
                    labelStyle.alignment = TextAnchor.MiddleCenter;
                    LabelHelper.GuiLabel(labelRect, label, labelStyle);
                }
                // Opacity is reset whichever branch ran.
                ColorHelper.ResetOpacity();
            }

            /// <summary>
            /// Draws the account-link offer in the top-right area: icon, "Get", a gold icon and the
            /// bonus amount. It is shown only on iOS with internet, when the offer is not hidden
            /// and no account name is stored; the whole strip to the screen edge is the button.
            /// </summary>
            public static void DrawLinkFacebookAccount()
            {
                if (!Profile.ProfileData.HideFacebook && Version.IsIOs && NetworkManager.IsInternetAvailable && string.IsNullOrEmpty(Profile.ProfileData.FacebookName))
                {
                    string labelToDraw = "Get";
                    FontHelper.SetFontSize(FontSize.Pt30);
                    GUIStyle labelStyle = StyleHelper.LabelStyle;
                    labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                    Texture facebookTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuFacebookMain"];
                    const int top = 160;
                    const int spacing = 10;
                    const int right = 10;
                    // Right-aligned group: 960 minus 10 margin, text width, 10 spacing and icon
                    // width; the result is capped at 860 so a short text does not push the group
                    // off to the right.
                    int left = 960 - right - StyleHelper.GetStringWidth(labelToDraw, labelStyle) - spacing - facebookTexture.width;
                    if (left > 860)
                    {
                        left = 860;
                    }
                    Rect facebookRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, facebookTexture.width, facebookTexture.height, 960, -1);
                    GUI.DrawTexture(facebookRect, facebookTexture);
                    facebookRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + facebookTexture.width + spacing, top - 5, 500, 200, 960, -1);
                    LabelHelper.GuiLabel(facebookRect, labelToDraw, labelStyle);
                    Texture silverTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuGoldSmall"];
                    facebookRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + facebookTexture.width + spacing - 10, top + 29, silverTexture.width, silverTexture.height, 960, -1);
                    GUI.DrawTexture(facebookRect, silverTexture);
                    labelStyle.normal.textColor = ColorHelper.OrangeColor;
                    facebookRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + facebookTexture.width + spacing + silverTexture.width - 5, top + 26, 500, 200, 960, -1);
                    // The same 50 appears in OnLinkFacebookAccountClick; the two must be changed
                    // together or the offer and the confirmation disagree.
                    int bonus = 50;
                    LabelHelper.GuiLabel(facebookRect, bonus.ToString(), labelStyle);
                    // The button spans from the icon's left to the screen edge, covering the icon,
                    // text and bonus.
                    facebookRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 960 - left, facebookTexture.height, 960, -1);
                    ButtonHelper.Button(facebookRect, OnLinkFacebookAccountClick);
                }
            }

            /// <summary>
            /// Asks for confirmation with an English message containing the bonus amount;
            /// confirming runs OnLinkFacebookAccountConfirmClick.
            /// </summary>
            private static void OnLinkFacebookAccountClick()
            {
                int bonus = 50;
                AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), string.Format("Would you like to link your Facebook account and get {0} Gold?", bonus), true, OnLinkFacebookAccountConfirmClick, null, null, null, false, 0f, true, false, false);
            }

            /// <summary>
            /// Starts the login through FacebookBinding; the parameters are ignored.
            /// </summary>
            private static void OnLinkFacebookAccountConfirmClick(object[] objects)
            {
                FacebookBinding.login();
            }

            /// <summary>
            /// Desktop-only hover pulse around an icon in the Helicopter or Game dialog while no
            /// alert is open. The shared phase advances 0.75 per second and wraps at 1, so one
            /// pulse takes about 1.33 seconds; as it grows, the highlight expands from 0 to 20
            /// units and fades from 0.5 to 0 opacity.
            /// </summary>
            private static void DrawIconHighlight(Rect rect)
            {
                if (!Version.IsMobileOs)
                {
                    if ((DialogsHelper.CurrentDialog == GameDialog.Helicopter || DialogsHelper.CurrentDialog == GameDialog.Game) && !AlertHelper.IsActive && RectHelper.IsMouseInRect(Input.mousePosition, rect))
                    {
                        highlightAnimation += Time.deltaTime * 0.75f;
                        if (highlightAnimation > 1)
                        {
                            // Subtracting 1 instead of resetting keeps the overshoot, so the pulse
                            // speed does not depend on frame rate.
                            highlightAnimation--;
                        }
                        // At phase 0.5 the highlight extends 10 units on each side (times
                        // SizeMultiplier) at 0.25 opacity.
                        float spacing = highlightAnimation * 20 * DeviceMultipliers.SizeMultiplier;
                        float highlightOpacity = (1 - highlightAnimation) * 0.5f;
                        ColorHelper.SetOpacity(highlightOpacity);
                        Rect mouseHoverRect = new Rect(rect.x - spacing, rect.y - spacing, rect.width + spacing * 2, rect.height + spacing * 2);
                        Texture periferyTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconHighlight"];
                        // Opacity is left at the highlight value; DrawIconPart sets its own
                        // opacity again before drawing the frame.
                        GUI.DrawTexture(mouseHoverRect, periferyTexture);
                    }
                }
            }

            /// <summary>
            /// Draws the controller settings under a Control caption: three rows of two axis
            /// pickers at x 20 and 373, a sensitivity slider, and one long picker at 115, with rows
            /// 95 units apart. axisIndex runs from 0 to 6, and each picker rebinds its axis through
            /// JoystickAxis.SelectControlAxis with its index.
            /// </summary>
            public static void DrawJoystickControl(int top)
            {
                const int topSpacing = 95;
                top += 115;
                string labelToDraw = LocalizationManager.ToLocalizedString(LocalizationKey.Control);
                // The caption is drawn with onSlider, so its origin is 0, 0 and the top offset
                // alone places it.
                DrawWindowCaption(labelToDraw.ToUpper(), false, true, top, true, true);
                top += 55;
                int axisIndex = 0;
                // A picker is shown active only when an axis is being rebound and it is that axis.
                DrawAxisInput(20, top, JoystickAxis.GetNameForAxis((JoystickAxis.ControlAxises)axisIndex), JoystickAxis.GetStringForAxis(axisIndex), false, JoystickAxis.SelectControlAxis, new object[] { axisIndex }, JoystickAxis.SelectedAxisIndex == axisIndex && JoystickAxis.IsAnyAxisSelected);
                axisIndex++;
                DrawAxisInput(373, top, JoystickAxis.GetNameForAxis((JoystickAxis.ControlAxises)axisIndex), JoystickAxis.GetStringForAxis(axisIndex), false, JoystickAxis.SelectControlAxis, new object[] { axisIndex }, JoystickAxis.SelectedAxisIndex == axisIndex && JoystickAxis.IsAnyAxisSelected);
                axisIndex++;
                top += topSpacing;
                DrawAxisInput(20, top, JoystickAxis.GetNameForAxis((JoystickAxis.ControlAxises)axisIndex), JoystickAxis.GetStringForAxis(axisIndex), false, JoystickAxis.SelectControlAxis, new object[] { axisIndex }, JoystickAxis.SelectedAxisIndex == axisIndex && JoystickAxis.IsAnyAxisSelected);
                axisIndex++;
                DrawAxisInput(373, top, JoystickAxis.GetNameForAxis((JoystickAxis.ControlAxises)axisIndex), JoystickAxis.GetStringForAxis(axisIndex), false, JoystickAxis.SelectControlAxis, new object[] { axisIndex }, JoystickAxis.SelectedAxisIndex == axisIndex && JoystickAxis.IsAnyAxisSelected);
                axisIndex++;
                top += topSpacing;
                float value = JoystickAxis.Sensitivity;
                // Sensitivity is copied into a local for the ref parameter and written back after
                // the slider, limited to 0 to 1.
                DrawSlider(115, top, "Sensitivity", JoystickAxis.Sensitivity.ToString("0.###"), ref value, 0f, 1f, true, false);
                JoystickAxis.Sensitivity = value;
                top += topSpacing;
                DrawAxisInput(20, top, JoystickAxis.GetNameForAxis((JoystickAxis.ControlAxises)axisIndex), JoystickAxis.GetStringForAxis(axisIndex), false, JoystickAxis.SelectControlAxis, new object[] { axisIndex }, JoystickAxis.SelectedAxisIndex == axisIndex && JoystickAxis.IsAnyAxisSelected);
                axisIndex++;
                DrawAxisInput(373, top, JoystickAxis.GetNameForAxis((JoystickAxis.ControlAxises)axisIndex), JoystickAxis.GetStringForAxis(axisIndex), false, JoystickAxis.SelectControlAxis, new object[] { axisIndex }, JoystickAxis.SelectedAxisIndex == axisIndex && JoystickAxis.IsAnyAxisSelected);
                axisIndex++;
                top += topSpacing;
                DrawAxisInput(115, top, JoystickAxis.GetNameForAxis((JoystickAxis.ControlAxises)axisIndex), JoystickAxis.GetStringForAxis(axisIndex), true, JoystickAxis.SelectControlAxis, new object[] { axisIndex }, JoystickAxis.SelectedAxisIndex == axisIndex && JoystickAxis.IsAnyAxisSelected);
                axisIndex++;
            }

            /// <summary>
            /// Draws an icon's label centred on center. On the slider its top is moved up by the
            /// difference between 514 and the slider offset, converting the row position to the
            /// scroll view's coordinates.
            /// </summary>
            private static void DrawLabelForIcon(string label, int center, bool isSelected, bool semiTransparentIfNotSelected, bool onSlider = false, bool isGold = false)
            {
                FontHelper.SetFontSize(FontSize.Pt30);
                int top = Consts.CornersLabelTop - (!onSlider ? 0 : 514 - Consts.CornersTopTouchSliderOffset);
                int left = center - Consts.CornersLabelWidth / 2;
                // Horizontal correction of CornersLabelWidth / 8 times (HorizontalMultiplier /
                // SizeMultiplier - 1); when the two multipliers are equal the correction is 0.
                Rect iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - Consts.CornersLabelWidth / 8 + (int)(Consts.CornersLabelWidth / 8 * DeviceMultipliers.HorizontalMultiplier / DeviceMultipliers.SizeMultiplier), top, Consts.CornersLabelWidth, 100, -1, -1);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.alignment = TextAnchor.UpperCenter;
                // Selected labels, or any label when dimming is off, are orange for gold items and
                // light grey otherwise; dimmed labels are dark grey.
                labelStyle.normal.textColor = isSelected || !semiTransparentIfNotSelected ? isGold ? ColorHelper.OrangeColor : ColorHelper.LightGreyColor : ColorHelper.DarkGreyColor;
                LabelHelper.GuiLabel(iconRect, label, labelStyle);
            }

            /// <summary>
            /// Draws the top-left button texture, pushed while touched is true, with its label, and
            /// returns the texture rect.
            /// </summary>
            private static Rect DrawMainTopButtonPrivate(bool touched, string label, bool isEnabled = true)
            {
                Rect backRect;
                Texture distanceQuotedTexture = touched ? CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftButtonPushed"] : CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuLeftButton"];
                Rect distanceQuotedRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 8, Consts.TopButtonsTop, distanceQuotedTexture.width, distanceQuotedTexture.height, -1, -1);
                backRect = distanceQuotedRect;
                GUI.DrawTexture(distanceQuotedRect, distanceQuotedTexture);

                FontHelper.SetFontSize(FontSize.Pt30);
                int left = 34;
                const int width = 127;
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.alignment = TextAnchor.UpperCenter;
                labelStyle.normal.textColor = isEnabled ? ColorHelper.AlmostWhiteColor : ColorHelper.DarkGreyColor;
                distanceQuotedRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, Consts.TopButtonsTop + (int)(Consts.TopButtonsLabelTopOffset * DeviceMultipliers.SizeMultiplier), width, 100, 8, Consts.TopButtonsTop);
                LabelHelper.GuiLabel(distanceQuotedRect, label, labelStyle);
                return backRect;
            }

            /// <summary>
            /// Draws the Defaults button in the small in-game window; clicking resets the profile
            /// settings through OnDefaultClick.
            /// </summary>
            private static void DrawOptionsBoxDefaultButton()
            {
                string label = LocalizationManager.ToLocalizedString(LocalizationKey.Defaults);
                DrawRightButtonOnMainWindowSmall(OnDefaultClick, null, label, inGame: true);
            }

            /// <summary>
            /// Registers an invisible button covering left to right plus 20 units on each side,
            /// along the top of the screen anchored to 960. With a null onClick, ButtonHelper
            /// receives null and decides what that does.
            /// </summary>
            private static void DrawPlayerStatusBarInfoButton(int left, int right, Delegates.DelegateWithManyParameters onClick = null)
            {
                int paddingX = 20;
                int width = right - left + paddingX * 2;

                Texture textBoxTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuTextBoxSmall"];
                Rect barRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left - paddingX, 0, width, textBoxTexture.height, 960, -1);
                ColorHelper.SetOpacity(.6f);
                ColorHelper.SetOpacity(1);
                ButtonHelper.Button(barRect, onClick);
            }

            /// <summary>
            /// Draws an icon then a label ending at right and returns their combined width (icon, 5
            /// padding, text) for the caller to move its cursor left.
            /// </summary>
            private static int DrawPlayerStatusBarInfoParameter(int right, Texture icon, string label, Color color)
            {
                FontHelper.SetFontSize(FontSize.Pt30);
                GUIStyle labelStyle = GuiMenuManager.Instance.LabelStyle;
                int padding = 5;
                int width = icon.width + padding + StyleHelper.GetStringWidth(label, labelStyle);
                int left = right - width;
                // The icon is vertically centred on y 20 whatever its height.
                Rect iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, 20 - icon.height / 2, icon.width, icon.height, 960, -1);
                GUI.DrawTexture(iconRect, icon);
                labelStyle.normal.textColor = color;
                iconRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left + icon.width + padding, Consts.NameAndMoneyTopPadding, 500, 100, 960, -1);
                LabelHelper.GuiLabel(iconRect, label, labelStyle);
                return width;
            }

            /// <summary>
            /// Draws a profile item background and makes it clickable only when a selection
            /// callback is given.
            /// </summary>
            private static void DrawProfileItemTexture(Delegates.DelegateWithManyParameters onPilotSelect, object[] parameters, int containerLeft, int containerTop, int leftOffset, int topOffset, float opacity = 1)
            {
                ColorHelper.SetOpacity(opacity);
                Texture itemTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuProfileItem"];
                Rect itemRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset, topOffset, itemTexture.width, itemTexture.height, containerLeft, containerTop);
                GUI.DrawTexture(itemRect, itemTexture);
                if (onPilotSelect != null)
                {
                    itemRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, leftOffset, topOffset, itemTexture.width, itemTexture.height, containerLeft, containerTop);
                    ButtonHelper.Button(itemRect, onPilotSelect, parameters);
                }
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Draws a label and value on the profile item's second line. With no value the label
            /// gets 700 units; otherwise its width is estimated as 20 units per character.
            /// </summary>
            private static void DrawProfileParameter(string label, string value, int containerLeft, int containerTop, int leftOffset, int topOffset, float opacity = 1, bool isBlue = false)
            {
                ColorHelper.SetOpacity(opacity);
                GUIStyle labelStyle = GuiMenuManager.Instance.LabelStyle;
                labelStyle.normal.textColor = isBlue ? ColorHelper.LightBlueColor : ColorHelper.OrangeColor;
                int left = leftOffset;
                int top = topOffset + Consts.ProfileItemSecondLineTopOffset;
                int labelWidth = value == null ? 700 : label.Length * 20;
                Rect parameterRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, labelWidth, 500, containerLeft, containerTop);
                LabelHelper.GuiLabel(parameterRect, label, labelStyle);
                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                parameterRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, containerLeft + left + labelWidth + 10, containerTop + top, 500, 100, containerLeft, containerTop);
                LabelHelper.GuiLabel(parameterRect, value, labelStyle);
                ColorHelper.SetOpacity(1);
            }

            /// <summary>
            /// Draws one reward tab: background, the reward picture centred on x 50, the name (with
            /// its degree in parentheses for round rewards) and the description vertically centred
            /// next to it. Coordinates are relative to the reward list's scroll view.
            /// </summary>
            private static void DrawReward(RewardBase rewardBase, int top, int tabHeight)
            {
                Texture rewardTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardTab"];
                Rect rewardRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top, rewardTexture.width, tabHeight, 0, 0);
                GUI.DrawTexture(rewardRect, rewardTexture);
                rewardTexture = rewardBase.Texture;
                // The picture is centred in the tab height and lowered 5 units.
                rewardRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 50 - rewardTexture.width / 2, top + (tabHeight - rewardTexture.height) / 2 + 5, rewardTexture.width, rewardTexture.height, 0, 0);
                GUI.DrawTexture(rewardRect, rewardTexture);
                int textLeft = 100;
                rewardRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, textLeft, top + 5, 500, 100, 0, 0);
                GUIStyle labelStyle = StyleHelper.LabelStyle;
                labelStyle.normal.textColor = ColorHelper.OrangeColor;
                if (rewardBase.IsRoundReward)
                {
                    LabelHelper.GuiLabel(rewardRect, string.Format("{0} ({1})", rewardBase.Name, rewardBase.DegreeValue), labelStyle);
                }
                else
                {
                    LabelHelper.GuiLabel(rewardRect, rewardBase.Name, labelStyle);
                }
                rewardRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, textLeft, top, 550, tabHeight + 20, 0, 0);
                labelStyle.normal.textColor = ColorHelper.AlmostWhiteColor;
                labelStyle.alignment = TextAnchor.MiddleLeft;
                LabelHelper.GuiLabel(rewardRect, rewardBase.Description, labelStyle);
            }

            /// <summary>
            /// The scroll bar sits 665 units right of the list and is 15 units shorter than the
            /// visible rows.
            /// </summary>
            private static void DrawRewardsScrollBar(GuiMenuSlider slider, int left, int top, int leftNotScaleFrom, int topNotScaleFrom, int visibleNumberOfRewards, int itemHeight)
            {
                slider.DrawVerticalScrollBar(left + 665, top, itemHeight * visibleNumberOfRewards - 15, leftNotScaleFrom, topNotScaleFrom);
            }

            /// <summary>
            /// Draws a scroll-position thumb on a 330-unit track, only when there is anything to
            /// scroll; the guard also avoids dividing by a zero maximum.
            /// </summary>
            private static void DrawScrollHint(GuiMenuSlider slider)
            {
                if (slider.MaxScrollPositionY != 0)
                {
                    int hintLeft = 697;
                    int hintHeight = 330;
                    Texture hintTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
                    Rect hintRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft + hintLeft, 119, 5, hintHeight, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                    GUI.DrawTexture(hintRect, hintTexture);
                    // The thumb travels 330 - 107 = 223 units: at the top of the scroll it sits at
                    // 0, at the end at 223.
                    int hintTop = (hintHeight - 107) * slider.ScrollPositionY / slider.MaxScrollPositionY;
                    hintTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuScrollHint"];
                    hintRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, Consts.MainWindowSmallLeft + hintLeft, 119 + hintTop, hintTexture.width, hintTexture.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
                    GUI.DrawTexture(hintRect, hintTexture);
                }
            }

            /// <summary>
            /// Opens the Profile dialog after 0.2 seconds, but only from the Helicopter dialog;
            /// elsewhere the click does nothing.
            /// </summary>
            private static void GoToProfilePage(object[] objects)
            {
                if (DialogsHelper.CurrentDialog == GameDialog.Helicopter)
                {
                    Click.OnNextDialogClick(new object[] { GameDialog.Profile, 0.2f });
                }
            }

            /// <summary>
            /// Opens the purchase dialog after 0.2 seconds unless it is already open or purchases
            /// are unavailable.
            /// </summary>
            private static void GoToPurchasePage(object[] objects)
            {
                if (DialogsHelper.CurrentDialog != GameDialog.Purchase && MoneyHelper.IsPurchasePageAvailable)
                {
                    Click.OnNextDialogClick(new object[] { GameDialog.Purchase, 0.2f });
                }
            }

            /// <summary>
            /// Unpacks the [callback, parameters, useSlide, toRight] array packed by DrawArrows,
            /// runs the callback if there is one, then optionally slides the icon row one slot.
            /// </summary>
            private static void OnArrowClick(object[] parameters)
            {
                Delegates.DelegateWithManyParameters onClick = (Delegates.DelegateWithManyParameters)parameters[0];
                object[] onClickParameters = (object[])parameters[1];
                bool useSlide = (bool)parameters[2];
                bool toRight = (bool)parameters[3];
                if (onClick != null)
                {
                    onClick(onClickParameters);
                }
                if (useSlide)
                {
                    SliderForIcons.MoveToNeighbourIcon(toRight);
                }
            }

            /// <summary>
            /// Resets the profile settings to their defaults.
            /// </summary>
            private static void OnDefaultClick(object[] objects)
            {
                Profile.ProfileData.SetDafaults();
            }
        }

        /// <summary>
        /// Hangar shop flow: draws the helicopters the pilot does not own in the icon slider, with
        /// rank locks and a buy button for the selected one, and runs a two-step purchase through
        /// IsBuyingHelicopter.
        /// </summary>
        public static class Hangar
        {
            /// <summary>
            /// True from the first buy click until the purchase is confirmed or refused. While set,
            /// icons are not clickable, the buy button is hidden and a confirmation alert is
            /// requested each frame.
            /// </summary>
            public static bool IsBuyingHelicopter;

            private static int currentHelicopterModelTypeIconIndex;

            /// <summary>
            /// Draws the shop row inside SliderForIcons, then the scroll arrows, then the purchase
            /// confirmation when one is pending. A null list skips drawing and asks the shop to
            /// reselect the helicopters for sale.
            /// </summary>
            public static void DrawHelicopterIcons(Delegates.DelegateWithManyParameters onSelectHelicopter, HelicopterModelType[] helicopterModelTypes, HelicopterModelType currentHelicopterModelType, bool drawPrice = false)
            {
                if (helicopterModelTypes != null)
                {
                    // The scroll content is sized for every model in the array, owned ones
                    // included.
                    GuiMenuCommon.SliderForIcons.BeginHorizontalSliderForIcons(helicopterModelTypes.Length);
                    int numberOfVisibleHelicopters = 0;
                    for (int i = 0; i < helicopterModelTypes.Length; i++)
                    {
                        HelicopterModelType helicopterModelType = helicopterModelTypes[i];
                        HelicopterModelTypeDataBase helicopterModel = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
                        bool helicopterIsGold = helicopterModel.IsGold;
                        // Owned helicopters are skipped and take no slot; only unowned ones
                        // advance numberOfVisibleHelicopters.
                        if (!ProfileHelicopterHelper.HasHelicopter(helicopterModelType))
                        {
                            // Slots outside the scrolled window are not drawn, except when there
                            // are fewer than 6 models, where all are drawn.
                            if (IsIconVisible(numberOfVisibleHelicopters) || helicopterModelTypes.Length < 6)
                            {
                                // A locked model's icon is moved up 14 units to make room for the
                                // required rank shown below it.
                                GuiMenuCommon.Draw.DrawIcon(GetTextureForHelicopter(helicopterModelType), helicopterModel.ShortName, onSelectHelicopter, new object[] { helicopterModelType }, numberOfVisibleHelicopters, helicopterModelTypes.Length, currentHelicopterModelType == helicopterModelType, isClickable: currentHelicopterModelType != helicopterModelType && !GuiMenuCommon.SliderForIcons.IsMoving && !IsBuyingHelicopter, semiTransparentLabelIfNotSelected: false, onSlider: true, fillWhite: false, isGold: helicopterIsGold, iconTopOffsetRelativeToTheCenter: drawPrice && !RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, helicopterModelType) ? -14 : 0);
                                if (drawPrice && !RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, helicopterModelType))
                                {
                                    // The minimum rank is drawn as text over the slot; it dims
                                    // because it is never drawn as selected.
                                    GuiMenuCommon.Draw.DrawStringOnIcon(RankHelper.GetRankString(RankHelper.GetMinRankForHelicopter(helicopterModelType)), string.Empty, onSelectHelicopter, new object[] { helicopterModelType }, numberOfVisibleHelicopters, helicopterModelTypes.Length, false, semiTransparentIfNotSelected: true, semiTransparentLabelIfNotSelected: false, onSlider: true, isGold: helicopterIsGold);
                                }
                                // The buy button appears only for the selected unowned model when
                                // prices are shown and no purchase is pending; CanBuyHelicopter
                                // decides whether it is drawn, and enough money decides whether
                                // clicking buys or shows the shortage alert.
                                if (helicopterModelType == currentHelicopterModelType && drawPrice && !ProfileHelicopterHelper.HasHelicopter(helicopterModelType) && !IsBuyingHelicopter)
                                {
                                    string buyString = LocalizationManager.ToLocalizedString(LocalizationKey.Buy);
                                    int buyAmount = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(currentHelicopterModelType).Cost;
                                    bool enoughMoney = MoneyHelper.IsEnoughMoneyToBuyHelicopter(currentHelicopterModelType);
                                    bool canBuyHelicopter = ProfileHelicopterHelper.CanBuyHelicopter(helicopterModelType, false);
                                    if (canBuyHelicopter)
                                    {
                                        GuiMenuCommon.Draw.DrawDropUpBuySellHelicopter(OnBuyClick, currentHelicopterModelType, buyString, buyAmount, isGold: helicopterIsGold, iconIndex: numberOfVisibleHelicopters, iconsCount: helicopterModelTypes.Length, canClickButton: enoughMoney);
                                    }
                                }
                            }
                            numberOfVisibleHelicopters++;
                        }
                    }
                    // Must follow BeginHorizontalSliderForIcons in the same pass, since it closes
                    // the GUI scroll view.
                    GuiMenuCommon.SliderForIcons.EndHorizontalSlider();
                    // The arrows fade at the slider's ends, so they are disabled where there is
                    // nothing further to scroll.
                    bool isOnTheLeftSideOfSlider = GuiMenuCommon.SliderForIcons.IsOnTheLeftEdge;
                    bool isOnTheRightSideOfSlider = GuiMenuCommon.SliderForIcons.IsOnTheRightEdge;
                    GuiMenuCommon.Draw.DrawArrows(null, null, null, null, true, ref isOnTheLeftSideOfSlider, ref isOnTheRightSideOfSlider, leftArrowLeft: 7, rightArrowLeft: 890, top: 519, topNotScaleFrom: 514);
                    // The confirmation's accept calls OnBuyClick with [model], which completes the
                    // purchase because the flag is set; refusing clears the flag.
                    if (IsBuyingHelicopter)
                    {
                        bool isGoldBe = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(currentHelicopterModelType).IsGold;
                        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSure), LocalizationManager.ToLocalizedString(LocalizationKey.Buy) + " " + currentHelicopterModelType + " " + LocalizationManager.ToLocalizedString(LocalizationKey.ForInSell) + " " + MoneyHelper.GetFormattedMoneyString(HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(currentHelicopterModelType).Cost, !isGoldBe) + "?", true, OnBuyClick, new object[] { currentHelicopterModelType }, OnRefuseBuyingClick, null, true, 10f, true, false, false);
                    }
                }
                else
                {
                    GuiMenuShop.SelectHelicoptersAvailableForSale();
                }
            }

            /// <summary>
            /// Entry point for the hangar screen; always shows prices.
            /// </summary>
            public static void OnGUI(HelicopterModelType[] heliModelTypes, HelicopterModelType selectedHeliModelType, Delegates.DelegateWithManyParameters selectHelicopterModelDelegate)
            {
                DrawHelicopterIcons(selectHelicopterModelDelegate, heliModelTypes, selectedHeliModelType, drawPrice: true);
            }

            /// <summary>
            /// Buys the model from parameters[0] and opens the Profile dialog when
            /// Profile.Pilot.NoHelicopters was false before the purchase, otherwise the Helicopter
            /// dialog.
            /// </summary>
            private static void BuyHelicopter(object[] parameters)
            {
                bool noHelicoptersAtAll = !Profile.Pilot.NoHelicopters;
                HelicopterModelType helicopterModelType = (HelicopterModelType)parameters[0];
                ProfileHelicopterHelper.BuyHelicopter(helicopterModelType, true);
                GuiMenuCommon.Click.OnNextDialogClick(noHelicoptersAtAll ? GameDialog.Profile : GameDialog.Helicopter, 0);
            }

            /// <summary>
            /// Maps a model to its menu picture; Rah66Shambi shares the Rah66 picture and any
            /// unlisted model gets the Md500 picture.
            /// </summary>
            public static Texture GetTextureForHelicopter(HelicopterModelType helicopterModelType)
            {
                Texture helicopterTexture;
                switch (helicopterModelType)
                {
                    case HelicopterModelType.Mi24:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterMi24"];
                        break;
                    case HelicopterModelType.Mi28:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterMi28"];
                        break;
                    case HelicopterModelType.Ka52:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterKa52"];
                        break;
                    case HelicopterModelType.Ka58:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterKa58"];
                        break;
                    case HelicopterModelType.Ka85:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterKa85"];
                        break;
                    case HelicopterModelType.Uh1:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterUh1"];
                        break;
                    case HelicopterModelType.Uh60:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterUh60"];
                        break;
                    case HelicopterModelType.Ah64:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterAh64"];
                        break;
                    case HelicopterModelType.Rah66:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterRah66"];
                        break;
                    case HelicopterModelType.As332:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterAs332"];
                        break;
                    case HelicopterModelType.Pah2:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterPah2"];
                        break;
                    case HelicopterModelType.Ah1W:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterAh1W"];
                        break;
                    case HelicopterModelType.Mi8:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterMi8"];
                        break;
                    case HelicopterModelType.Md500:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterMd500"];
                        break;
                    case HelicopterModelType.Ka50:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterKa50"];
                        break;
                    case HelicopterModelType.X2:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterX2"];
                        break;
                    case HelicopterModelType.At99:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterAt99"];
                        break;
                    case HelicopterModelType.Ch14:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterCh14"];
                        break;
                    case HelicopterModelType.W3A:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterW3a"];
                        break;
                    case HelicopterModelType.Lynx:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterLynx"];
                        break;
                    case HelicopterModelType.Csh2:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterCsh2"];
                        break;
                    case HelicopterModelType.Rah66Shambi:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterRah66"];
                        break;
                    default:
                        helicopterTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuHelicopterMd500"];
                        break;
                }
                return helicopterTexture;
            }

            /// <summary>
            /// A slot is drawn when its left edge lies within six slots before and one slot after
            /// the scroll position. With HorizontalMultiplier 1 and scroll 324, indices 2 to 7
            /// pass.
            /// </summary>
            private static bool IsIconVisible(int index)
            {
                bool isVisible = false;
                if ((index - 6) * 162 * DeviceMultipliers.HorizontalMultiplier < GuiMenuCommon.SliderForIcons.ScrollPositionX && (index + 1) * 162 * DeviceMultipliers.HorizontalMultiplier > GuiMenuCommon.SliderForIcons.ScrollPositionX)
                {
                    isVisible = true;
                }
                return isVisible;
            }

            /// <summary>
            /// First call starts a purchase by setting the flag, which makes DrawHelicopterIcons
            /// show the confirmation; the second call, from that confirmation, buys the helicopter,
            /// clears the flag and refreshes the shop list.
            /// </summary>
            private static void OnBuyClick(object[] parameters)
            {
                if (IsBuyingHelicopter)
                {
                    BuyHelicopter(parameters);
                    IsBuyingHelicopter = false;
                    GuiMenuShop.SelectHelicoptersAvailableForSale();
                }
                else
                {
                    IsBuyingHelicopter = true;
                }
            }

            /// <summary>
            /// Cancels a pending purchase; nothing is bought.
            /// </summary>
            private static void OnRefuseBuyingClick(object[] parameters)
            {
                IsBuyingHelicopter = false;
            }
        }

        /// <summary>
        /// Owns the single 3D helicopter shown in the menu: creates it with a per-model position
        /// and tilt, applies skins, plays the rotor sound and spins the rotors each frame.
        /// </summary>
        public static class Helicopter
        {
            /// <summary>
            /// The current hangar model instance; a new one replaces and destroys the previous.
            /// </summary>
            private static GameObject helicopter;
            private static HelicopterModelType helicopterModelType;
            private static Transform mainRotor;
            private static Transform mainRotor2;
            /// <summary>
            /// Accumulated rotor angle shared by all rotors; the second main rotor uses its
            /// negative.
            /// </summary>
            private static float rotorRotation;
            private static Transform tailRotor;

            /// <summary>
            /// Applies a skin to the model's body mesh, found at bodyObject/body. For Ka85 the
            /// whole material is replaced first, then the skin texture is set on the material. A
            /// missing child or an unset helicopter throws NullReferenceException.
            /// </summary>
            public static void ChangeTexture(Skin skin, HelicopterModelType helicopterModelType)
            {
                Transform bodyObject = helicopter.transform.FindChild("bodyObject");
                Transform body = bodyObject.FindChild("body");
                MeshRenderer renderer = body.GetComponent<MeshRenderer>();

                if (helicopterModelType == HelicopterModelType.Ka85)
                {
                    renderer.material = (Material)UnityEngine.Resources.Load(SkinHelper.GetPathForKa85Material(skin), typeof(Material));
                }
                // The texture path uses Profile.Pilot.HelicopterModelType, not the
                // helicopterModelType argument.
                renderer.material.mainTexture = (Texture)UnityEngine.Resources.Load(SkinHelper.GetSkinTexturePath(skin, Profile.Pilot.HelicopterModelType));
            }

            /// <summary>
            /// Unity destroys the object at the end of the frame; the field is not cleared, but
            /// Unity's equality then reports it as null.
            /// </summary>
            public static void DestroyHelicopter()
            {
                if (helicopter != null)
                {
                    UnityEngine.Object.Destroy(helicopter);
                }
            }

            /// <summary>
            /// Creates the hangar model for the given type. MinimumValue is refused with an
            /// exception, an existing model is destroyed, and the model is placed with a per-type
            /// height and tilt so different airframes sit alike in the hangar view.
            /// </summary>
            public static void InitializeHelicopter(HelicopterModelType helicopterModelTypeParameter)
            {
                if (helicopterModelTypeParameter == HelicopterModelType.MinimumValue)
                {
                    throw new System.Exception("Helicopter Model was not set.");
                }

                // Stored before creating the model because LoadRotorAudio and UpdateRotors read
                // the field, not the argument.
                helicopterModelType = helicopterModelTypeParameter;
                if (helicopter != null)
                {
                    DestroyHelicopter();
                }
                Vector3 pos = Vector3.zero;
                Quaternion rotation = Quaternion.identity;
                switch (helicopterModelTypeParameter)
                {
                    case HelicopterModelType.Uh1:
                        pos = new Vector3(0, -.6f, 0);
                        break;
                    case HelicopterModelType.Uh60:
                        pos = new Vector3(0, -.6f, 0);
                        break;
                    case HelicopterModelType.Mi24:
                        pos = new Vector3(0, 1.29f, 0);
                        break;
                    case HelicopterModelType.Mi28:
                        pos = new Vector3(0, 1.1f, 0);
                        rotation = Quaternion.Euler(-5, 0, 0);
                        break;
                    case HelicopterModelType.Ka52:
                        rotation = Quaternion.Euler(-.5f, 0, 0);
                        break;
                    case HelicopterModelType.Ka50:
                        pos = new Vector3(0, -.2f, 0);
                        break;
                    case HelicopterModelType.At99:
                        pos = new Vector3(0, -.4f, 0);
                        break;
                    case HelicopterModelType.X2:
                        pos = new Vector3(0, -4.1f, 0);
                        break;
                    case HelicopterModelType.Ka58:
                        pos = new Vector3(0, .25f, 0);
                        rotation = Quaternion.Euler(-2.5f, 0, 0);
                        break;
                    case HelicopterModelType.Ka85:
                        pos = new Vector3(0, -.85f, 0);
                        break;
                    case HelicopterModelType.Rah66:
                        rotation = Quaternion.Euler(-4, 0, 0);
                        break;
                    case HelicopterModelType.Rah66Shambi:
                        rotation = Quaternion.Euler(-4, 0, 0);
                        break;
                    case HelicopterModelType.As332:
                        pos = new Vector3(0, 1.1f, 0);
                        break;
                    case HelicopterModelType.Ah64:
                        pos = new Vector3(0, 1, 0);
                        rotation = Quaternion.Euler(-5, 0, 0);
                        break;
                    case HelicopterModelType.Pah2:
                        pos = new Vector3(0, -.2f, 0);
                        rotation = Quaternion.Euler(-2, 0, 0);
                        break;
                    case HelicopterModelType.Ah1W:
                        pos = new Vector3(0, .1f, 0);
                        break;
                    case HelicopterModelType.Mi8:
                        pos = new Vector3(0, 1.6f, 0);
                        rotation = Quaternion.Euler(-1, 0, 0);
                        break;
                    case HelicopterModelType.W3A:
                        pos = new Vector3(0, -.74f, 0);
                        break;
                    case HelicopterModelType.Lynx:
                        pos = new Vector3(0, -1.43f, 0);
                        break;
                    case HelicopterModelType.Csh2:
                        pos = new Vector3(0, -.3f, 0);
                        break;
                    // Models without their own case, such as Md500, use a 0.8 drop.
                    default:
                        pos = new Vector3(0, -.8f, 0);
                        break;
                }
                // The prefab comes from HelicopterUtils; rotors and audio are attached to the new
                // instance right after.
                helicopter = (GameObject)UnityEngine.Object.Instantiate(HelicopterUtils.LoadHelicopterForHangar(helicopterModelType), pos, rotation);
                LoadRotors(helicopter);
                LoadRotorAudio(helicopter);
            }

            /// <summary>
            /// Shows the pilot's selected helicopter with its selected skin, or removes the model
            /// when the pilot owns none.
            /// </summary>
            public static void InitializeHelicopter()
            {
                if (Profile.Pilot.HelicoptersCount > 0)
                {
                    InitializeHelicopter(Profile.Pilot.HelicopterModelType);
                    ChangeTexture(Profile.Pilot.Helicopter.SelectedSkin, Profile.Pilot.HelicopterModelType);
                }
                else
                {
                    DestroyHelicopter();
                }
            }

            /// <summary>
            /// Called from GuiMenuCommon.Update each frame.
            /// </summary>
            public static void Update()
            {
                UpdateRotors();
            }

            /// <summary>
            /// Adds a looping engine sound at half volume and pitch 0.9 with linear rolloff; it
            /// plays at once and is removed with the model.
            /// </summary>
            private static void LoadRotorAudio(GameObject helicopter)
            {
                AudioSource rotorSound = helicopter.AddComponent<AudioSource>();
                rotorSound.clip = AudioManager.GetHelicopterEngineSound(helicopterModelType);
                rotorSound.volume = .5f;
                rotorSound.pitch = .9f;
                rotorSound.loop = true;
                rotorSound.rolloffMode = AudioRolloffMode.Linear;
                rotorSound.Play();
            }

            /// <summary>
            /// Looks up the rotor transforms by name under bodyObject/body; a model without a
            /// second main rotor leaves mainRotor2 null.
            /// </summary>
            private static void LoadRotors(GameObject helicopter)
            {
                Transform bodyObject = helicopter.transform.FindChild("bodyObject");
                Transform body = bodyObject.FindChild("body");
                mainRotor = body.FindChild("rotor");
                mainRotor2 = body.FindChild("rotor2");
                tailRotor = body.FindChild("rotor_back");
            }

            /// <summary>
            /// Advances the shared angle by 500 per second and turns each rotor around the axes
            /// from the model data; the second main rotor turns the opposite way.
            /// </summary>
            private static void UpdateRotors()
            {
                const float rotationVelocity = 500;

                rotorRotation += rotationVelocity * Time.deltaTime;

                HelicopterModelTypeDataBase helicopterData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
                HelicopterModel.RotateHorizontal(mainRotor, rotorRotation, helicopterData.MainRotorAxis);
                HelicopterModel.RotateHorizontal(mainRotor2, -rotorRotation, helicopterData.MainRotorAxis);

                HelicopterModel.RotateVertical(tailRotor, rotorRotation, helicopterData.BackRotorAxis);
            }
        }

        /// <summary>
        /// Camera control for the hangar view: mouse drag or one-finger swipe turns and raises the
        /// camera, scroll axis or pinch zooms, and a released horizontal swipe keeps turning with
        /// decaying speed.
        /// </summary>
        public static class RotateHelicopterTouch
        {
            /// <summary>
            /// The fields maxScrollSpeed and inertiaDuration are not read by the methods below.
            /// </summary>
            private static float maxScrollSpeed;
            private static Vector2 scrollPositionTouchStart;
            /// <summary>
            /// Smoothed drag speed in input units per second; its x part drives the coasting
            /// rotation after release.
            /// </summary>
            private static Vector2 scrollSpeed;
            /// <summary>
            /// The two touches from the previous pinch frame, used to measure how much the finger
            /// distance changed.
            /// </summary>
            private static Touch touch1Cached;
            private static Touch touch2Cached;
            private static float inertiaDuration = .75f;
            /// <summary>
            /// Touch rotation scale; the mouse path uses its own local multiplier.
            /// </summary>
            private static float multiplier = .2f;

            /// <summary>
            /// Tests whether a touch lies in the central band of the screen: a rect at x 150
            /// (topInset is passed as the x position), y 0, 660 wide and 640 tall, so 150-unit
            /// strips on both sides are excluded.
            /// </summary>
            public static bool IsTouchInSuitableRegion(Touch touch)
            {
                const int topInset = 150;
                const int rightInset = 150;
                const int containerLeft = 0;
                const int containerTop = 0;
                Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndSize, topInset, containerLeft, 960 - topInset - rightInset, 640 - containerLeft - containerTop, -1, -1);
                bool touchInRect = RectHelper.IsTouchInRect(touch, rect);
                return touchInRect;
            }

            /// <summary>
            /// Desktop camera input. While the left button is held, the rotation axis turns the
            /// camera (scaled 0.05 on Mac, 0.2 elsewhere) and the vertical camera axis raises it;
            /// after release the stored speed keeps turning it and decays. The Vertical axis zooms
            /// at any time.
            /// </summary>
            public static void UpdateMouseForRotation()
            {
                if (Input.GetMouseButton(0))
                {
                    float x = Input.GetAxis("Rotation");
                    float y = Input.GetAxis("VerticalCamera");
                    // This local shadows the static multiplier of the same name.
                    float multiplier = Version.IsMac ? .05f : .2f;
                    x *= multiplier;
                    GuiMenuCameraHelper.RotateCamera(x);
                    GuiMenuCameraHelper.MoveCameraHigher(-y * 20);
                    // Running average of the previous speed and this frame's movement per second,
                    // which smooths single noisy frames.
                    scrollSpeed = (scrollSpeed + new Vector2(x, y) / Time.deltaTime) * 0.5f;
                }
                else if (scrollSpeed != Vector2.zero)
                {
                    GuiMenuCameraHelper.RotateCamera(scrollSpeed.x * Time.deltaTime * .2f);
                    // Decays by 3 times deltaTime each frame: at 60 fps the speed is multiplied by
                    // 0.95 per frame.
                    scrollSpeed *= 1f - 3f * Time.deltaTime;
                    // Stop the panning calculations
                    // (When the movement is very small)
                    if (scrollSpeed.magnitude < 0.01)
                    {
                        scrollSpeed = Vector2.zero;
                    }
                }
                float vertical = Input.GetAxis("Vertical");
                if (Mathf.Abs(vertical) > 0)
                {
                    float sensitivity = Version.IsMac ? .1f : .3f;
                    GuiMenuCameraHelper.MoveCameraCloser(vertical * sensitivity);
                }
            }

            /// <summary>
            /// Mobile camera input; desktop builds go to UpdateMouseForRotation instead. Touches
            /// that start in the icon slider, or while the shop shows extra info, are ignored so
            /// scrolling the icons does not turn the camera.
            /// </summary>
            public static void UpdateTouchForRotation()
            {
                if (!Version.IsMobileOs)
                {
                    UpdateMouseForRotation();
                    return;
                }
                int touchCount = Input.touchCount;
                if (touchCount > 0)
                {
                    Touch touch = Input.GetTouch(0);
                    if (!GuiMenuCommon.SliderForIcons.IsTouchInSlider(touch) && !GuiMenuShop.IsShowingAdditionalInfo)
                    {
                        if (touchCount == 1)
                        {
                            if (touch.phase == TouchPhase.Began)
                            {
                                // A new touch resets the drag origin and drops any coasting speed.
                                scrollPositionTouchStart = touch.position;
                                scrollSpeed = Vector2.zero;
                            }
                            if (touch.phase == TouchPhase.Moved)
                            {
                                // Movement since the previous frame; the origin is moved to the
                                // current position so each frame measures only its own step.
                                Vector2 position = touch.position - scrollPositionTouchStart;
                                scrollPositionTouchStart = touch.position;
                                // The larger axis wins: a mostly sideways swipe turns the camera,
                                // a mostly vertical one raises it.
                                if (Mathf.Abs(position.x) > Mathf.Abs(position.y))
                                {
                                    GuiMenuCameraHelper.RotateCamera(position.x * multiplier);

                                }
                                else
                                {
                                    GuiMenuCameraHelper.MoveCameraHigher(position.y * .05f);
                                }
                                scrollSpeed = (scrollSpeed + position / Time.deltaTime) * 0.5f;
                            }
                        }
                        if (touchCount == 2)
                        {
                            Touch touch0 = Input.GetTouch(0);
                            Touch touch1 = Input.GetTouch(1);

                            // When either finger lands, both positions are cached so the first
                            // pinch step does not jump.
                            if (touch0.phase == TouchPhase.Began || touch1.phase == TouchPhase.Began)
                            {
                                touch1Cached = touch0;
                                touch2Cached = touch1;
                            }
                            if (touch0.phase == TouchPhase.Moved && touch1.phase == TouchPhase.Moved)
                            {
                                // Positive when the fingers move apart; scaled by 0.05 and passed
                                // to MoveCameraCloser.
                                float diff = Vector2.Distance(touch0.position, touch1.position)
                                             - Vector2.Distance(touch1Cached.position, touch2Cached.position);

                                GuiMenuCameraHelper.MoveCameraCloser(diff * .05f);
                                touch1Cached = touch0;
                                touch2Cached = touch1;
                            }
                        }
                    }
                }

                // Coasting runs only after all fingers are lifted, with the same per-frame decay
                // as the mouse path.
                if (touchCount == 0 && scrollSpeed != Vector2.zero)
                {
                    GuiMenuCameraHelper.RotateCamera(scrollSpeed.x * Time.deltaTime * multiplier);
                    scrollSpeed *= 1f - 3f * Time.deltaTime;
                    // Stop the panning calculations
                    // (When the movement is very small)
                    if (scrollSpeed.magnitude < 0.01)
                    {
                        scrollSpeed = Vector2.zero;
                    }
                }
            }
        }

        /// <summary>
        /// Horizontal scroll view for the bottom icon row, with touch dragging and coasting.
        /// BeginHorizontalSliderForIcons stores the visible and content rects that the drag, edge
        /// tests and clamping all use, so those give stale answers until the row has been drawn at
        /// least once.
        /// </summary>
        public static class SliderForIcons
        {
            /// <summary>
            /// Gate for Update: touch dragging is processed only while this is true.
            /// </summary>
            public static bool IsNeedingToCheckTouch;
            private static Rect containerRect;
            private static bool isMoving;
            /// <summary>
            /// Smoothed drag speed in pixels per second; it keeps scrolling after the finger lifts
            /// and decays to 0.
            /// </summary>
            private static float maxScrollSpeed;
            private static Vector2 scrollPosition;
            /// <summary>
            /// Scroll position and finger x at the start of a drag; positions during the drag are
            /// measured from these.
            /// </summary>
            private static float scrollPositionSliderStart;
            private static float scrollPositionTouchStart;
            private static float timeTouchPhaseEnded;
            private static Rect visibleRect;

            /// <summary>
            /// Not read by the methods below.
            /// </summary>
            private static float inertiaDuration = .75f;

            public static bool IsMoving
            {
                get
                {
                    return isMoving;
                }
            }

            public static bool IsOnTheLeftEdge
            {
                get
                {
                    // Exact comparison with 0; clamping sets exactly 0, so the left arrow fades as
                    // soon as the row is pushed to the start.
                    return scrollPosition.x == 0;
                }
            }

            public static bool IsOnTheRightEdge
            {
                get
                {
                    // One pixel of tolerance, so a position just short of the end still counts as
                    // the right edge.
                    return scrollPosition.x >= containerRect.width - visibleRect.width - 1;
                }
            }

            public static int ScrollPositionX
            {
                get
                {
                    return (int)scrollPosition.x;
                }
                // Setting the position clamps it to 0 through the content width minus the visible
                // width.
                set
                {
                    scrollPosition.x = value;
                    if (scrollPosition.x < 0)
                    {
                        scrollPosition.x = 0;
                    }
                    if (scrollPosition.x > containerRect.width - visibleRect.width)
                    {
                        scrollPosition.x = containerRect.width - visibleRect.width;
                    }
                }
            }

            /// <summary>
            /// Starts the icon row scroll view: visible width 810 (five slots) minus 6 scaled
            /// units, content 162 per icon minus the same 6. Eight icons with HorizontalMultiplier
            /// 1 give 1290 of content in an 804 view, so up to 486 of scroll.
            /// </summary>
            public static Vector2 BeginHorizontalSliderForIcons(int numberOfIcons)
            {
                int top = 514 - Consts.CornersTopTouchSliderOffset;
                // The visible area starts at slot 0 of the five-slot layout.
                int left = GuiMenuCommon.Draw.GetLeftForIcon(0, 5);
                return BeginHorizontalSlider(left, top, 162 * numberOfIcons - (int)(6 * DeviceMultipliers.HorizontalMultiplier), CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuCorners"].height, 0, 0, 810 - (int)(6 * DeviceMultipliers.HorizontalMultiplier), 500, left, top);
            }

            /// <summary>
            /// Closes the GUI scroll view; must pair with each BeginHorizontalSliderForIcons in the
            /// same OnGUI pass.
            /// </summary>
            public static void EndHorizontalSlider()
            {
                GUI.EndScrollView();
            }

            /// <summary>
            /// Hit test against the visible rect stored by the last BeginHorizontalSlider call.
            /// </summary>
            public static bool IsTouchInSlider(Touch touch)
            {
                bool touchInRect = RectHelper.IsTouchInRect(touch, visibleRect);
                return touchInRect;
            }

            /// <summary>
            /// Moves the row by delta layout units, scaled to pixels, and clamps to the content
            /// range.
            /// </summary>
            public static void MoveHorizontal(int delta)
            {
                scrollPosition.x += delta * DeviceMultipliers.HorizontalMultiplier;
                if (scrollPosition.x < 0)
                {
                    scrollPosition.x = 0;
                }
                if (scrollPosition.x > containerRect.width - visibleRect.width)
                {
                    scrollPosition.x = containerRect.width - visibleRect.width;
                }
            }

            /// <summary>
            /// Moves one 162-unit slot right or left.
            /// </summary>
            public static void MoveToNeighbourIcon(bool toRight)
            {
                int delta = (toRight ? 1 : -1) * 162;
                MoveHorizontal(delta);
            }

            /// <summary>
            /// Per-frame touch handling for the row. A single touch inside the visible area drags
            /// the row after moving more than 20 pixels, with the finger moving left scrolling
            /// right. With no touches the stored speed keeps scrolling and decays; with touches
            /// present the position is clamped each frame.
            /// </summary>
            public static void Update()
            {
                if (IsNeedingToCheckTouch)
                {
                    int touchCount = Input.touchCount;

                    if (touchCount == 1)
                    {
                        Touch touch = Input.GetTouch(0);
                        if (RectHelper.IsTouchInRect(touch, visibleRect))
                        {
                            if (touch.phase == TouchPhase.Began)
                            {
                                scrollPositionTouchStart = touch.position.x;
                                scrollPositionSliderStart = scrollPosition.x;
                            }
                            if (touch.phase == TouchPhase.Moved)
                            {
                                // The 20-pixel dead zone lets a tap on an icon register as a tap
                                // instead of a drag.
                                if (System.Math.Abs(scrollPositionTouchStart - touch.position.x) > 20)
                                {
                                    Vector2 scrollPosition1 = scrollPosition;
                                    // The position is start plus finger travel, so a 100-pixel
                                    // move to the left scrolls 100 pixels right.
                                    scrollPosition.x = scrollPositionSliderStart + (scrollPositionTouchStart - touch.position.x);
                                    // Running average of the previous speed and this frame's step
                                    // per second, used for coasting after release.
                                    maxScrollSpeed = (maxScrollSpeed + (scrollPosition.x - scrollPosition1.x) / Time.deltaTime) * 0.5f;
                                    timeTouchPhaseEnded = Time.time;

                                    isMoving = true;
                                }
                            }
                            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                            {
                                // isMoving clears when the finger lifts, which makes the icons
                                // clickable again in DrawHelicopterIcons.
                                isMoving = false;
                            }
                        }
                    }
                    if (touchCount == 0)
                    {
                        if (maxScrollSpeed != 0)
                        {
                            scrollPosition.x += maxScrollSpeed * Time.deltaTime;
                            // Same decay as the camera: multiplied by 1 - 3 * deltaTime per frame
                            // and set to 0 below 0.01.
                            maxScrollSpeed *= 1f - 3 * Time.deltaTime;
                            // Stop the panning calculations
                            // (When the movement is very small)
                            if (Mathf.Abs(maxScrollSpeed) < 0.01)
                            {
                                maxScrollSpeed = 0;
                            }
                        }
                    }
                    else
                    {
                        // Clamping happens here only while some touch is down; while coasting with
                        // no touches, Update does not clamp.
                        FixScrollPosition();
                    }
                }
            }

            /// <summary>
            /// Computes and stores the visible and content rects, then opens the GUI scroll view
            /// with the stored position and stores the position it returns.
            /// </summary>
            private static Vector2 BeginHorizontalSlider(int left, int top, int width, int height, int leftOffset, int topOffset, int visibleWidth, int visibleHeight, int containerLeft, int containerTop)
            {
                visibleRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, left, top, visibleWidth, visibleHeight, containerLeft, containerTop);
                containerRect = RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth, leftOffset, topOffset, width, height, 0, 0);
                scrollPosition = GUI.BeginScrollView(visibleRect, scrollPosition, containerRect);
                return scrollPosition;
            }

            /// <summary>
            /// Keeps the position within 0 through the content width minus the visible width.
            /// </summary>
            private static void FixScrollPosition()
            {
                if (scrollPosition.x < 0)
                {
                    scrollPosition.x = 0;
                }
                if (scrollPosition.x > containerRect.width - visibleRect.width)
                {
                    scrollPosition.x = containerRect.width - visibleRect.width;
                }
            }
        }
    }
}
