using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.GuiMenu;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.World.Players.PilotData.Skins;
using Irrelevant.Assets.Scripts.GUI.Elements;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// The menu scene's screen: wakes, updates and draws the dialog shown (DialogsHelper) with the
/// status bar and the alerts over it. It also draws the dialogs the game has no class for: the
/// pilots, the armament of the owned helicopters, the multiplayer choice and the missions.
/// </summary>
public class GuiMenuManager : UnityBehaviour
{
    private const int MaxPilotsCount = 5;
    private const int MaxPilotNameLength = 15;
    private const int SkinIconIndex = 5;
    private const int ArmamentIconsCount = 6;

    /// <summary>
    /// Awake, OnGui, Update and Back of each dialog with a screen.
    /// </summary>
    private static readonly Dictionary<GameDialog, Action[]> Screens = new Dictionary<GameDialog, Action[]>
        {
            { GameDialog.MainMenu, new Action[] { GuiMenuMain.Awake, GuiMenuMain.OnGui, NoAction, GuiMenuMain.Back } },
            { GameDialog.Profile, new Action[] { ProfileAwake, ProfileOnGui, NoAction, ProfileBack } },
            { GameDialog.Training, new Action[] { MissionsAwake, MissionsOnGui, GuiMenuCommon.Draw.UpdateDescriptionSlider, GoBack } },
            { GameDialog.ChooseMission, new Action[] { MissionsAwake, MissionsOnGui, GuiMenuCommon.Draw.UpdateDescriptionSlider, GoBack } },
            { GameDialog.Multiplayer, new Action[] { NoAction, MultiplayerOnGui, NoAction, GoBack } },
            { GameDialog.Settings, new Action[] { GuiMenuSettings.Awake, GuiMenuSettings.OnGui, GuiMenuSettings.Update, GuiMenuSettings.Back } },
            { GameDialog.Helicopter, new Action[] { ArmamentAwake, ArmamentOnGui, GuiMenuCommon.RotateHelicopterTouch.UpdateTouchForRotation, GoToMainMenu } },
            { GameDialog.Shop, new Action[] { GuiMenuShop.Awake, GuiMenuShop.OnGui, GuiMenuShop.Update, GuiMenuShop.Back } },
            { GameDialog.NewServer, new Action[] { GuiMenuNewServer.Awake, GuiMenuNewServer.OnGui, GuiMenuNewServer.Update, GuiMenuNewServer.Back } },
            { GameDialog.Map, new Action[] { GuiMenuMap.Awake, GuiMenuMap.OnGui, GuiMenuMap.Update, GuiMenuMap.Back } },
            { GameDialog.Purchase, new Action[] { GuiMenuPurchase.Awake, GuiMenuPurchase.OnGui, GuiMenuPurchase.Update, GuiMenuPurchase.Back } },
            { GameDialog.UpgradeBonus, new Action[] { GuiMenuUpgradeBonus.Awake, GuiMenuUpgradeBonus.OnGui, GuiMenuUpgradeBonus.Update, GuiMenuUpgradeBonus.Back } },
            { GameDialog.SetNews, new Action[] { GuiMenuSetNews.Awake, GuiMenuSetNews.OnGui, GuiMenuSetNews.Update, GuiMenuSetNews.Back } },
        };

    /// <summary>
    /// A dialog this edition has no screen for shows only the way back.
    /// </summary>
    private static readonly Action[] NoScreen = { NoAction, DrawBackButton, NoAction, GoBack };

    private static int armamentIconIndex;
    private static int missionIndex;
    private static MissionDescriptionBase[] missions;
    private static InputBox pilotNameBox;

    private GameDialog awokenDialog = GameDialog.Game;

    public static GuiMenuManager Instance { get; private set; }

    /// <summary>
    /// The style menu texts share; each drawing sets the colour and alignment it needs.
    /// </summary>
    public GUIStyle LabelStyle { get; private set; }

    /// <summary>
    /// Textures only the menu scene uses, dropped with it.
    /// </summary>
    public ResourcesCache<Texture> MainMenuTextures { get; private set; }

    /// <summary>
    /// Wakes the current dialog. A first run has no pilot yet, so it starts at the pilots; the
    /// first dialog after a game is the one the game asked for, once.
    /// </summary>
    public void AwakeDialog()
    {
        if (Profile.NoPilots)
        {
            DialogsHelper.CurrentDialog = GameDialog.Profile;
        }
        else if (CommonGameObject.Instance.MenuToLoadOnAwake != GameDialog.MainMenu)
        {
            DialogsHelper.CurrentDialog = CommonGameObject.Instance.MenuToLoadOnAwake;
            CommonGameObject.Instance.MenuToLoadOnAwake = GameDialog.MainMenu;
        }

        awokenDialog = DialogsHelper.CurrentDialog;
        GuiMenuCameraHelper.StartRotation(awokenDialog);
        CurrentScreen[0]();
    }

    protected override void Awake()
    {
        Instance = this;
        MainMenuTextures = new ResourcesCache<Texture>();
        LabelStyle = StyleHelper.LabelStyle;
        XboxJoystickHelper.UseJoyStick = Input.GetJoystickNames().Any(name => !string.IsNullOrEmpty(name));
        GuiMenuPurchase.SubscribeForPurchasingEvents();
    }

    /// <summary>
    /// A dialog set straight by the game (not through the menu's own clicks) is woken here.
    /// </summary>
    protected override void Update()
    {
        if (!PcLoader.CanLoadGame)
        {
            return;
        }

        if (DialogsHelper.CurrentDialog != awokenDialog)
        {
            AwakeDialog();
        }

        DelayHelper.Update();
        AnimationManager.Update();
        GuiMenuCameraHelper.Update();
        GuiMenuCommon.Update();
        // The key that closes an alert does not also go back.
        bool isKeyTakenByAlert = AlertHelper.IsActive | AlertHelper.Update();
        if (!Input.GetKey(KeyCode.Return) && !Input.GetKey(KeyCode.KeypadEnter))
        {
            GuiMenuMain.IsEnterKeyPressed = false;
        }

        CurrentScreen[2]();
        if (!isKeyTakenByAlert && !AlertHelper.IsActive && Input.GetKeyUp(KeyCode.Escape))
        {
            CurrentScreen[3]();
        }

        // A gamepad's pad scrolls the helicopter icons.
        if (XboxJoystickHelper.UseJoyStick && (XboxJoystickHelper.PadLeft || XboxJoystickHelper.PadRight))
        {
            GuiMenuCommon.SliderForIcons.MoveToNeighbourIcon(Input.GetAxis("LeftRight") > 0);
        }
    }

    /// <summary>
    /// Under an alert only the alert's buttons take clicks.
    /// </summary>
    private void OnGUI()
    {
        if (!PcLoader.CanLoadGame || DialogsHelper.CurrentDialog == GameDialog.Game)
        {
            return;
        }

        ButtonHelper.NeedToDrawButton = !AlertHelper.IsActive;
        GuiMenuCommon.Draw.DrawZebra();
        GuiMenuCommon.Draw.DrawBorderLine(true);
        GuiMenuCommon.Draw.DrawNavigationLine();
        CurrentScreen[1]();
        if (!Profile.NoPilots)
        {
            GuiMenuCommon.Draw.DrawPlayerStatusBarInfo();
        }

        if (DialogsHelper.CurrentDialog == GameDialog.Purchase && GuiMenuPurchase.IsPurchaseButtonPressed)
        {
            GuiMenuPurchase.DrawBackground();
        }

        ButtonHelper.NeedToDrawButton = true;
        AlertHelper.OnGui();
        GuiMenuCursor.ShowCursor = true;
        GuiMenuCursor.OnGui();
    }

    private void OnDestroy()
    {
        GuiMenuPurchase.UnsubscribeForPurchasingEvents();
    }

    private static Action[] CurrentScreen
    {
        get
        {
            Action[] screen;
            return Screens.TryGetValue(DialogsHelper.CurrentDialog, out screen) ? screen : NoScreen;
        }
    }

    private static void NoAction()
    {
    }

    private static void GoBack()
    {
        GuiMenuCommon.Click.OnBackClick(AnimationManager.AnimationDuration.DialogExit);
    }

    private static void GoToMainMenu()
    {
        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.MainMenu, AnimationManager.AnimationDuration.DialogExit);
    }

    private static void DrawBackButton()
    {
        GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), GoBack);
    }

    private static void DrawDialogName(LocalizationKey title, Delegates.DelegateWithoutParameters onBack)
    {
        GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), onBack);
        GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(title));
    }

    #region Pilots

    private static void ProfileAwake()
    {
        pilotNameBox = Profile.NoPilots ? CreatePilotNameBox() : null;
    }

    /// <summary>
    /// The first pilot must be made; later the box closes first.
    /// </summary>
    private static void ProfileBack()
    {
        if (pilotNameBox != null && !Profile.NoPilots)
        {
            ClosePilotNameBox(null);
        }
        else if (!Profile.NoPilots)
        {
            GoBack();
        }
    }

    /// <summary>
    /// One row a pilot (rank and name, the selected one in orange); a click selects the pilot.
    /// </summary>
    private static void ProfileOnGui()
    {
        if (pilotNameBox != null)
        {
            ButtonHelper.NeedToDrawButton = false;
        }

        DrawDialogName(LocalizationKey.Profile, ProfileBack);
        GuiMenuCommon.Draw.DrawMainWindow(LocalizationManager.ToLocalizedString(LocalizationKey.Pilots).ToUpper());
        for (int i = 0; i < Profile.PilotsCount; i++)
        {
            var pilot = Profile.Pilots[i];
            int top = 123 + i * 80;
            GuiMenuCommon.Draw.DrawProfileRankTexture(pilot.Rank, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 140, top);
            GuiMenuCommon.Draw.DrawProfileRankLabel(pilot.Rank, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 140, top);
            GuiMenuCommon.Draw.DrawProfilePilotName(pilot.DisplayedName, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, 140, top, 1f, pilot.IsSelected);
            ButtonHelper.Button(RectHelper.CreateScaledRect(ScaleType.ScalePosition, 140, top, 680, 70, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom), OnPilotClick, new object[] { pilot });
        }

        GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnNewPilotClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.CreateNewPilot));
        // The box is left out under an alert, so its keys cannot submit the name again.
        if (pilotNameBox != null && !AlertHelper.IsActive)
        {
            ButtonHelper.NeedToDrawButton = true;
            pilotNameBox.OnGui();
        }
    }

    private static void OnPilotClick(object[] parameters)
    {
        Profile.Pilot = (Assets.Scripts.World.Players.PilotData.PilotData)parameters[0];
    }

    private static void OnNewPilotClick(object[] parameters)
    {
        if (Profile.PilotsCount >= MaxPilotsCount)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.CannotCreateMoreThanFivePilots));
        }
        else
        {
            pilotNameBox = CreatePilotNameBox();
        }
    }

    /// <summary>
    /// Without pilots the box cannot be cancelled.
    /// </summary>
    private static InputBox CreatePilotNameBox()
    {
        return new InputBox(string.Empty, LocalizationManager.ToLocalizedString(LocalizationKey.PilotName), LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourName), MaxPilotNameLength, LocalizationManager.ToLocalizedString(LocalizationKey.Create), OnPilotNameEntered, null, Profile.NoPilots ? null : new Delegates.DelegateWithManyParameters(ClosePilotNameBox), null, true);
    }

    private static void ClosePilotNameBox(object[] parameters)
    {
        pilotNameBox = null;
    }

    /// <summary>
    /// An empty, rude or taken name is refused with a notification and the box stays open; the
    /// first pilot goes on to the main menu.
    /// </summary>
    private static void OnPilotNameEntered(object[] parameters)
    {
        GuiMenuMain.IsEnterKeyPressed = Input.GetKey(KeyCode.Return) || Input.GetKey(KeyCode.KeypadEnter);
        string name = pilotNameBox.Text;
        if (string.IsNullOrEmpty(name))
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.PilotNameEmpty));
        }
        else if (name.IsDirty())
        {
            AlertHelper.AddNotification(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.PilotNameCannotContain), name));
        }
        else if (Profile.Pilots.Any(pilot => pilot.Name == name))
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.PilotNameExists));
        }
        else
        {
            bool isFirstPilot = Profile.NoPilots;
            PilotHelper.CreateNewPilot(name);
            pilotNameBox = null;
            if (isFirstPilot)
            {
                GoToMainMenu();
            }
        }
    }

    #endregion

    #region Armament

    private static void ArmamentAwake()
    {
        armamentIconIndex = -1;
        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    /// <summary>
    /// The selected helicopter with its parameters, the arrows to the other owned ones and its
    /// sale, and at the bottom its upgrades and skins: the icon clicked shows what can be bought
    /// for it.
    /// </summary>
    private static void ArmamentOnGui()
    {
        DrawDialogName(LocalizationKey.Armament, GoToMainMenu);
        GuiMenuCommon.Draw.DrawTopLeftButton(180, 70, LocalizationManager.ToLocalizedString(LocalizationKey.HeliShop), OnShopTabClick);
        GuiMenuCommon.Draw.DrawTopCentralButton(180, 70, LocalizationManager.ToLocalizedString(LocalizationKey.Armament), null, true, false, true);
        GuiMenuCommon.Draw.DrawTopRightButton(180, 70, LocalizationManager.ToLocalizedString(LocalizationKey.Boosts), OnBoostsTabClick);
        HelicopterModelType modelType = Profile.Pilot.HelicopterModelType;
        GuiMenuCommon.Draw.DrawHelicopterName(modelType);
        int index = 0;
        foreach (HelicopterUpgradeType upgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
        {
            int value = UpgradeHelper.GetParameterValueForCurrentHelicopter(upgradeType);
            GuiMenuCommon.Draw.DrawHelicopterParameter(index, UpgradeHelper.GetNameForUpgradeTypeParameter(upgradeType), value.ToString(), value * 1f / UpgradeHelper.GetParameterMaxValue(upgradeType));
            DrawUpgrade(upgradeType, index++);
        }

        bool isOnlyOne = Profile.Pilot.HelicoptersCount < 2;
        GuiMenuCommon.Draw.DrawArrows(OnSelectHelicopterClick, new object[] { false }, OnSelectHelicopterClick, new object[] { true }, false, ref isOnlyOne, ref isOnlyOne, 7, 890, 280, -1);
        string sellLabel = LocalizationManager.ToLocalizedString(LocalizationKey.Sell) + " " + MoneyHelper.GetFormattedMoneyString(HelicopterSalePrice, true);
        GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(OnSellClick, null, sellLabel, 755, 123, Consts.MainWindowLeftNotScaleFrom, 100, 0, 0, TextAnchor.UpperCenter, !isOnlyOne);
        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIconSkin"], LocalizationManager.ToLocalizedString(LocalizationKey.Skin), OnArmamentIconClick, new object[] { SkinIconIndex }, SkinIconIndex, ArmamentIconsCount, armamentIconIndex == SkinIconIndex);
        if (armamentIconIndex == SkinIconIndex)
        {
            foreach (Skin skin in SkinHelper.GetPossibleSkinList(modelType))
            {
                SkinType skinType = SkinHelper.GetSkinType(skin);
                bool hasSkin = SkinHelper.HasPilotSkin(skin);
                GuiMenuCommon.Draw.DrawDropUpBuySkin(OnSkinClick, skin, SkinHelper.GetIconForSkinType(skinType), SkinHelper.GetNameForSkinType(skinType), SkinHelper.GetPriceForSkin(skin), SkinHelper.GetIndexForSkinType(skinType), ArmamentIconsCount, hasSkin, !hasSkin, Profile.Pilot.Helicopter.SelectedSkin == skin);
            }
        }
    }

    /// <summary>
    /// The upgrade's icon with a star a level; when it is the one clicked, the next level's price.
    /// </summary>
    private static void DrawUpgrade(HelicopterUpgradeType upgradeType, int index)
    {
        HelicopterUpgradeLevel level = UpgradeHelper.GetUpgradeLevel(upgradeType);
        GuiMenuCommon.Draw.DrawIcon(UpgradeHelper.GetTextureForUpgradeType(upgradeType), UpgradeHelper.GetNameForUpgradeType(upgradeType), OnArmamentIconClick, new object[] { index }, index, ArmamentIconsCount, armamentIconIndex == index, isDrawingStars: true, starsCount: UpgradeHelper.GetNumberOfStarsForUpgradeLevel(level));
        if (armamentIconIndex == index && level != HelicopterUpgradeLevel.Level3)
        {
            HelicopterUpgradeLevel nextLevel = UpgradeHelper.GetNextUpgradeLevel(level);
            int price = MoneyHelper.GetCostOfUpgrade(Profile.Pilot.HelicopterModelType, upgradeType, nextLevel, true);
            GuiMenuCommon.Draw.DrawDropUpBuySellUpgrade(OnBuyUpgradeClick, upgradeType, nextLevel, LocalizationManager.ToLocalizedString(LocalizationKey.Buy), price, nextLevel == HelicopterUpgradeLevel.Level3, index, ArmamentIconsCount, UpgradeHelper.IsEnoughMoneyToBuyUpgrade(upgradeType, nextLevel));
        }
    }

    /// <summary>
    /// What a sale gives back for the selected helicopter itself; its upgrades are refunded on top of it.
    /// </summary>
    private static int HelicopterSalePrice
    {
        get { return (int)(HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType).Cost * MoneyHelper.MoneyBackPercentage); }
    }

    private static void OnArmamentIconClick(object[] parameters)
    {
        armamentIconIndex = (int)parameters[0];
    }

    /// <summary>
    /// The shop and boosts tabs replace the armament instead of stacking on it.
    /// </summary>
    private static void OnBoostsTabClick(object[] parameters)
    {
        DialogsHelper.PopLastDialog();
        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.UpgradeBonus, 0);
    }

    private static void OnShopTabClick(object[] parameters)
    {
        DialogsHelper.PopLastDialog();
        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Shop, 0);
    }

    private static void OnBuyUpgradeClick(object[] parameters)
    {
        string name = UpgradeHelper.GetNameForUpgradeType((HelicopterUpgradeType)parameters[0]);
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSure), LocalizationManager.ToLocalizedString(LocalizationKey.Buy) + " " + name + "?", true, OnBuyUpgradeConfirm, parameters);
    }

    private static void OnBuyUpgradeConfirm(object[] parameters)
    {
        UpgradeHelper.BuyUpgrade((HelicopterUpgradeType)parameters[0], (HelicopterUpgradeLevel)parameters[1]);
    }

    private static void OnSelectHelicopterClick(object[] parameters)
    {
        if ((bool)parameters[0])
        {
            ProfileHelicopterHelper.SelectNextHelicopter();
        }
        else
        {
            ProfileHelicopterHelper.SelectPrevHelicopter();
        }

        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    private static void OnSellClick(object[] parameters)
    {
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSure), LocalizationManager.ToLocalizedString(LocalizationKey.Sell) + " " + Profile.Pilot.HelicopterModelType + " " + LocalizationManager.ToLocalizedString(LocalizationKey.ForInSell) + " " + MoneyHelper.GetFormattedMoneyString(HelicopterSalePrice, true) + "?", true, OnSellConfirm);
    }

    private static void OnSellConfirm(object[] parameters)
    {
        ProfileHelicopterHelper.SellHelicopter();
        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    /// <summary>
    /// An owned skin is put on, another one bought (and put on) if the gold is enough.
    /// </summary>
    private static void OnSkinClick(object[] parameters)
    {
        Skin skin = (Skin)parameters[0];
        if (SkinHelper.HasPilotSkin(skin))
        {
            Profile.Pilot.Helicopter.SelectedSkin = skin;
        }
        else
        {
            SkinHelper.BuySkin(skin);
        }

        Profile.SynchronizeWithPlayerPrefs();
        GuiMenuCommon.Helicopter.ChangeTexture(Profile.Pilot.Helicopter.SelectedSkin, Profile.Pilot.HelicopterModelType);
    }

    #endregion

    #region Missions

    /// <summary>
    /// The missions flown alone, made anew for each flight (a mission keeps who waits for its
    /// win). The obsolete learning mission gave way to the tutorial.
    /// </summary>
    private static void MissionsAwake()
    {
        missions = new MissionDescriptionBase[] { new MissionDescriptionTrainingFreeFly(), new MissionDescriptionTutorial() };
    }

    /// <summary>
    /// The chosen mission's name and description with its Play button, and one icon per mission.
    /// </summary>
    private static void MissionsOnGui()
    {
        DrawDialogName(DialogsHelper.CurrentDialog == GameDialog.Training ? LocalizationKey.Training : LocalizationKey.SelectMission, GoBack);
        MissionDescriptionBase mission = missions[missionIndex];
        GuiMenuCommon.Draw.DrawMainWindowSmall(mission.FullName);
        GuiMenuCommon.Draw.DrawDescriptionAtWindowSmall(mission.Description);
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindowSmall(OnPlayMissionClick, new object[] { mission }, LocalizationManager.ToLocalizedString(LocalizationKey.Play));
        for (int i = 0; i < missions.Length; i++)
        {
            GuiMenuCommon.Draw.DrawIcon(missions[i].Icon, missions[i].ShortName, OnMissionIconClick, new object[] { i }, i, missions.Length, i == missionIndex);
        }
    }

    private static void OnMissionIconClick(object[] parameters)
    {
        missionIndex = (int)parameters[0];
        GuiMenuCommon.Draw.ResetDescriptionScroll();
    }

    /// <summary>
    /// A flight needs a helicopter: without one the pilot is told to buy it, as in the shop.
    /// </summary>
    private static void OnPlayMissionClick(object[] parameters)
    {
        if (Profile.Pilot.NoHelicopters)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouShouldBuyHelicopter), true, 5f);
        }
        else
        {
            PlayerFactory.LoadTraining((MissionDescriptionBase)parameters[0]);
        }
    }

    #endregion

    #region Multiplayer

    /// <summary>
    /// Joining the best server or making one.
    /// </summary>
    private static void MultiplayerOnGui()
    {
        DrawDialogName(LocalizationKey.Multiplayer, GoBack);
        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuIconMultiplayer"], LocalizationManager.ToLocalizedString(LocalizationKey.Play).ToUpper(), OnPlayClick, 0, 2);
        GuiMenuCommon.Draw.DrawIcon(GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuPersonalServer"], LocalizationManager.ToLocalizedString(LocalizationKey.NewServer).ToUpper(), GuiMenuCommon.Click.OnNextDialogClick, new object[] { GameDialog.NewServer, AnimationManager.AnimationDuration.DialogExit }, 1, 2, false);
    }

    private static void OnPlayClick()
    {
        NetworkManager.JoinGame();
    }

    #endregion
}
