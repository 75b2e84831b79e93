/*
 * Collects menu and in-game texture resource paths as string constants, one per image, so other
 * code can name an image instead of repeating its path. The values fall under three roots. Most
 * are under "GUI/Textures/Menu3/" with a "Menu" file prefix. A set is under "Textures/", with file
 * names that start with "ggui " and contain spaces. One is under "Objects/Missions/Textures/".
 * Nothing here loads or checks a texture; the class only holds the text.
 */
namespace Irrelevant.Assets.Scripts.Utils
{
    /// <summary>
    /// Being internal, the class and its public constants are reachable only from code in the same
    /// assembly. Because each value is const, every use is compiled in as the literal text, so a
    /// changed path reaches only callers that are rebuilt.
    /// </summary>
    internal class GuiMenuTexture
    {
        /// <summary>
        /// The two fuel star entries come ahead of the Texture-prefixed names. From
        /// TextureAlertWindow to TextureUpgradeRocketSmall the constants are in ordinal name order,
        /// so a new entry can be placed by its name.
        /// </summary>
        public const string MenuFuelStarOff = "GUI/Textures/Menu3/MenuFuelStarOff";
        public const string MenuFuelStarOn = "GUI/Textures/Menu3/MenuFuelStarOn";
        public const string TextureAlertWindow = "GUI/Textures/Menu3/MenuAlertWindow";
        /// <summary>
        /// Unlike the Menu3 entries, the Textures/ paths carry file names with spaces, such as
        /// "ggui rocket v2 unsel"; those spaces are part of the value. TextureCalibrate and
        /// TextureCamera below use the same ggui naming.
        /// </summary>
        public const string TextureAutorocket = "Textures/ggui rocket v2 unsel";
        public const string TextureAutorocketSentPic = "Textures/ggui alarm";
        public const string TextureBigLock = "GUI/Textures/Menu3/MenuBigLock";
        public const string TextureButtonFacebook = "GUI/Textures/Menu3/MenuButtonFacebook";
        public const string TextureButtonFaq = "GUI/Textures/Menu3/MenuButtonFaq";
        public const string TextureButtonSite = "GUI/Textures/Menu3/MenuButtonSite";
        public const string TextureBuyAll = "GUI/Textures/Menu3/MenuBuyAll";
        public const string TextureBuyGold1 = "GUI/Textures/Menu3/MenuBuyGold1";
        public const string TextureBuyGold2 = "GUI/Textures/Menu3/MenuBuyGold2";
        public const string TextureBuyGold3 = "GUI/Textures/Menu3/MenuBuyGold3";
        public const string TextureCalibrate = "Textures/ggui accelerometer";
        public const string TextureCamera = "Textures/ggui camera";
        public const string TextureCategoryBig = "GUI/Textures/Menu3/MenuCategoryBig";
        public const string TextureCategoryCaption = "GUI/Textures/Menu3/MenuCategoryCaption";
        public const string TextureCategorySmall = "GUI/Textures/Menu3/MenuCategorySmall";
        public const string TextureComplete = "GUI/Textures/Menu3/MenuComplete";
        public const string TextureComplexityBorder = "GUI/Textures/Menu3/MenuComplexityBorder";
        /// <summary>
        /// The drop-up buttons come as a plain file and an On file for the No and Right buttons,
        /// while the center piece has only one file.
        /// </summary>
        public const string TextureDropUpButtonCenter = "GUI/Textures/Menu3/MenuDropUpButtonCenter";
        public const string TextureDropUpButtonNo = "GUI/Textures/Menu3/MenuDropUpButtonNo";
        public const string TextureDropUpButtonNoOn = "GUI/Textures/Menu3/MenuDropUpButtonNoOn";
        public const string TextureDropUpButtonRight = "GUI/Textures/Menu3/MenuDropUpButtonRight";
        public const string TextureDropUpButtonRightOn = "GUI/Textures/Menu3/MenuDropUpButtonRightOn";
        public const string TextureEasy = "GUI/Textures/Menu3/MenuEasy";
        /// <summary>
        /// The file name does not always follow the constant name. TextureExitIcon points at
        /// MenuIconExit, with the words swapped, and so do the hangar, instructions, multiplayer,
        /// profile and skin icons further down. Find an asset file by the value, not by the
        /// constant name.
        /// </summary>
        public const string TextureExitIcon = "GUI/Textures/Menu3/MenuIconExit";
        public const string TextureFacebookLeftButton = "GUI/Textures/Menu3/MenuFacebookLeftButton";
        public const string TextureFacebookMain = "GUI/Textures/Menu3/MenuFacebookMain";
        public const string TextureFlagEu = "GUI/Textures/Menu3/MenuFlagEu";
        public const string TextureFlagUs = "GUI/Textures/Menu3/MenuFlagUs";
        public const string TextureFlagUsEu = "GUI/Textures/Menu3/MenuFlagUsEu";
        public const string TextureFuelInner = "GUI/Textures/Menu3/MenuFuelInner";
        public const string TextureFuelOuter = "GUI/Textures/Menu3/MenuFuelOuter";
        /// <summary>
        /// This block has a plain and a Big variant for both the button and the text box, and four
        /// tab images: Tab1, Tab2, TabBig and TabSelected.
        /// </summary>
        public const string TextureGameCenterAdd = "GUI/Textures/Menu3/MenuGameCenterAdd";
        public const string TextureGameCenterButton = "GUI/Textures/Menu3/MenuGameCenterButton";
        public const string TextureGameCenterButtonBig = "GUI/Textures/Menu3/MenuGameCenterButtonBig";
        public const string TextureGameCenterDelete = "GUI/Textures/Menu3/MenuGameCenterDelete";
        public const string TextureGameCenterFriend = "GUI/Textures/Menu3/MenuGameCenterFriend";
        public const string TextureGameCenterIcon = "GUI/Textures/Menu3/MenuGameCenterIcon";
        public const string TextureGameCenterIconNew = "GUI/Textures/Menu3/MenuGameCenterIconNew";
        public const string TextureGameCenterNotFriend = "GUI/Textures/Menu3/MenuGameCenterNotFriend";
        public const string TextureGameCenterOffline = "GUI/Textures/Menu3/MenuGameCenterOffline";
        public const string TextureGameCenterOk = "GUI/Textures/Menu3/MenuGameCenterOk";
        public const string TextureGameCenterOnline = "GUI/Textures/Menu3/MenuGameCenterOnline";
        public const string TextureGameCenterPlayerName = "GUI/Textures/Menu3/MenuGameCenterPlayerName";
        public const string TextureGameCenterTab1 = "GUI/Textures/Menu3/MenuGameCenterTab1";
        public const string TextureGameCenterTab2 = "GUI/Textures/Menu3/MenuGameCenterTab2";
        public const string TextureGameCenterTabBig = "GUI/Textures/Menu3/MenuGameCenterTabBig";
        public const string TextureGameCenterTabSelected = "GUI/Textures/Menu3/MenuGameCenterTabSelected";
        public const string TextureGameCenterTextBox = "GUI/Textures/Menu3/MenuGameCenterTextBox";
        public const string TextureGameCenterTextBoxBig = "GUI/Textures/Menu3/MenuGameCenterTextBoxBig";
        public const string TextureGetFullVersion = "GUI/Textures/Menu3/MenuGetFullVersion";
        /// <summary>
        /// Gold, silver and fuel stars each come as an Off and an On pair of files.
        /// </summary>
        public const string TextureGoldStarOff = "GUI/Textures/Menu3/MenuGoldStarOff";
        public const string TextureGoldStarOn = "GUI/Textures/Menu3/MenuGoldStarOn";
        public const string TextureGun = "Textures/ggui gun";
        public const string TextureHangarIcon = "GUI/Textures/Menu3/MenuIconHangar";
        public const string TextureHard = "GUI/Textures/Menu3/MenuHard";
        public const string TextureHelicopterName = "GUI/Textures/Menu3/MenuHelicopterName";
        public const string TextureHelipediaLink = "GUI/Textures/Menu3/MenuHelipediaLink";
        /// <summary>
        /// Among the ggui files the words often differ from the constant name. HitPoints uses "ggui
        /// health", MaxHeightPic uses "ggui max height", and TextureTime further down uses "ggui
        /// timer".
        /// </summary>
        public const string TextureHitPoints = "Textures/ggui health";
        public const string TextureIconAndroid = "GUI/Textures/Menu3/MenuIconAndroid";
        public const string TextureIconIos = "GUI/Textures/Menu3/MenuIconIos";
        public const string TextureIconMac = "GUI/Textures/Menu3/MenuIconMac";
        public const string TextureIconWin = "GUI/Textures/Menu3/MenuIconWin";
        public const string TextureInfoDropUp = "GUI/Textures/Menu3/MenuInfoDropUp";
        public const string TextureInstructionsIcon = "GUI/Textures/Menu3/MenuIconInstructions";
        /// <summary>
        /// Both joystick parts are under Textures/ as the inner and outer "ggui movie button"
        /// files, so their file names do not mention a joystick.
        /// </summary>
        public const string TextureJoystickInner = "Textures/ggui movie button inner";
        public const string TextureJoystickOuter = "Textures/ggui movie button outer";
        public const string TextureLocal = "GUI/Textures/Menu3/MenuLocal";
        /// <summary>
        /// The three logo files differ only by suffix: none, Hd and Lite.
        /// </summary>
        public const string TextureLogo = "GUI/Textures/Menu3/MenuLogo";
        public const string TextureLogoHd = "GUI/Textures/Menu3/MenuLogoHd";
        public const string TextureLogoLite = "GUI/Textures/Menu3/MenuLogoLite";
        public const string TextureLongButtonLeft = "GUI/Textures/Menu3/MenuLongButtonLeft";
        public const string TextureLongButtonRight = "GUI/Textures/Menu3/MenuLongButtonRight";
        public const string TextureMainWindow = "GUI/Textures/Menu3/MenuMainWindow";
        public const string TextureMainWindowBig = "GUI/Textures/Menu3/MenuMainWindowBig";
        /// <summary>
        /// There is one icon per map, and the launch pad map also has a separate Night image.
        /// </summary>
        public const string TextureMapIconAirField = "GUI/Textures/Menu3/MenuMapIconAirField";
        public const string TextureMapIconGreatIndustry = "GUI/Textures/Menu3/MenuMapIconGreatIndustry";
        public const string TextureMapIconHongKong = "GUI/Textures/Menu3/MenuMapIconHongKong";
        public const string TextureMapIconHooverDam = "GUI/Textures/Menu3/MenuMapIconHooverDam";
        public const string TextureMapIconIceCanyon = "GUI/Textures/Menu3/MenuMapIconIceCanyon";
        public const string TextureMapIconLaunchPad = "GUI/Textures/Menu3/MenuMapIconLaunchPad";
        public const string TextureMapIconLaunchPadNight = "GUI/Textures/Menu3/MenuMapIconLaunchPadNight";
        public const string TextureMapIconMexicanGulf = "GUI/Textures/Menu3/MenuMapIconMexicanGulf";
        public const string TextureMaxHeightPic = "Textures/ggui max height";
        public const string TextureMessageBoxEmpty = "GUI/Textures/Menu3/MenuMessageBoxEmpty";
        /// <summary>
        /// Every mission kind listed here, apart from the lock, has an Icon and a Picture constant.
        /// Their paths differ only in that last word, for example MenuMissionAttackIcon and
        /// MenuMissionAttackPicture.
        /// </summary>
        public const string TextureMissionAttackIcon = "GUI/Textures/Menu3/MenuMissionAttackIcon";
        public const string TextureMissionAttackPicture = "GUI/Textures/Menu3/MenuMissionAttackPicture";
        public const string TextureMissionDefenceIcon = "GUI/Textures/Menu3/MenuMissionDefenceIcon";
        public const string TextureMissionDefencePicture = "GUI/Textures/Menu3/MenuMissionDefencePicture";
        public const string TextureMissionFreeFlyIcon = "GUI/Textures/Menu3/MenuMissionFreeFlyIcon";
        public const string TextureMissionFreeFlyPicture = "GUI/Textures/Menu3/MenuMissionFreeFlyPicture";
        public const string TextureMissionLearningIcon = "GUI/Textures/Menu3/MenuMissionLearningIcon";
        public const string TextureMissionLearningPicture = "GUI/Textures/Menu3/MenuMissionLearningPicture";
        public const string TextureMissionLock = "GUI/Textures/Menu3/MenuMissionLock";
        public const string TextureMissionShipIcon = "GUI/Textures/Menu3/MenuMissionShipIcon";
        public const string TextureMissionShipPicture = "GUI/Textures/Menu3/MenuMissionShipPicture";
        public const string TextureMissionSosIcon = "GUI/Textures/Menu3/MenuMissionSosIcon";
        public const string TextureMissionSosPicture = "GUI/Textures/Menu3/MenuMissionSosPicture";
        public const string TextureMissionSurvivalIcon = "GUI/Textures/Menu3/MenuMissionSurvivalIcon";
        public const string TextureMissionSurvivalPicture = "GUI/Textures/Menu3/MenuMissionSurvivalPicture";
        /// <summary>
        /// For the three training missions the constant names carry "Training" but the file names
        /// do not. TextureMissionTrainingRingsIcon, for instance, resolves to MenuMissionRingsIcon.
        /// </summary>
        public const string TextureMissionTrainingDeathMatchIcon = "GUI/Textures/Menu3/MenuMissionDeathMatchIcon";
        public const string TextureMissionTrainingDeathMatchPicture = "GUI/Textures/Menu3/MenuMissionDeathMatchPicture";
        public const string TextureMissionTrainingRingsIcon = "GUI/Textures/Menu3/MenuMissionRingsIcon";
        public const string TextureMissionTrainingRingsPicture = "GUI/Textures/Menu3/MenuMissionRingsPicture";
        public const string TextureMissionTrainingTargetsIcon = "GUI/Textures/Menu3/MenuMissionTargetsIcon";
        public const string TextureMissionTrainingTargetsPicture = "GUI/Textures/Menu3/MenuMissionTargetsPicture";
        public const string TextureMultiplayerIcon = "GUI/Textures/Menu3/MenuIconMultiplayer";
        public const string TextureNormal = "GUI/Textures/Menu3/MenuNormal";
        public const string TextureOnline = "GUI/Textures/Menu3/MenuOnline";
        public const string TextureParctronicPic = "Textures/ggui parktronic";
        /// <summary>
        /// TexturePause points at the "ggui menu" file, so the pause image shares no word with its
        /// constant name.
        /// </summary>
        public const string TexturePause = "Textures/ggui menu";
        public const string TexturePersonalServer = "GUI/Textures/Menu3/MenuPersonalServer";
        public const string TexturePilotInfo = "GUI/Textures/Menu3/MenuPilotInfo";
        /// <summary>
        /// TexturePilotName points at MenuPlayerName, while TexturePilotInfo just above keeps the
        /// word Pilot in its file name.
        /// </summary>
        public const string TexturePilotName = "GUI/Textures/Menu3/MenuPlayerName";
        public const string TexturePlayers = "Textures/ggui player name on";
        public const string TexturePlayersSelected = "Textures/ggui player name";
        public const string TexturePlayersTeam = "Textures/ggui player name 1";
        public const string TextureProfileDropUp = "GUI/Textures/Menu3/MenuProfileDropUp";
        public const string TextureProfileIcon = "GUI/Textures/Menu3/MenuIconProfile";
        public const string TexturePurchaseButton = "GUI/Textures/Menu3/MenuPurchaseButton";
        public const string TextureRepair = "GUI/Textures/Menu3/MenuRepair";
        /// <summary>
        /// TextureRocket and TextureAutorocket near the top differ only by v1 and v2 in their
        /// Textures/ file names.
        /// </summary>
        public const string TextureRocket = "Textures/ggui rocket v1 unsel";
        /// <summary>
        /// This is the only entry whose path lies under Objects/Missions/Textures/, apart from both
        /// the Menu3 folder and the ggui files.
        /// </summary>
        public const string TextureRotateIphone = "Objects/Missions/Textures/1 study";
        public const string TextureSettingsDropUp = "GUI/Textures/Menu3/MenuSettingsDropUp";
        public const string TextureSilverStarOff = "GUI/Textures/Menu3/MenuSilverStarOff";
        public const string TextureSilverStarOn = "GUI/Textures/Menu3/MenuSilverStarOn";
        /// <summary>
        /// The skin group is made of four named skin images, an icon, and a line image in Off and
        /// On forms.
        /// </summary>
        public const string TextureSkinCamouflage = "GUI/Textures/Menu3/MenuSkinCamouflage";
        public const string TextureSkinChaos = "GUI/Textures/Menu3/MenuSkinChaos";
        public const string TextureSkinIcon = "GUI/Textures/Menu3/MenuIconSkin";
        public const string TextureSkinIndividuality = "GUI/Textures/Menu3/MenuSkinIndividuality";
        public const string TextureSkinLineOff = "GUI/Textures/Menu3/MenuSkinLineOff";
        public const string TextureSkinLineOn = "GUI/Textures/Menu3/MenuSkinLineOn";
        public const string TextureSkinStock = "GUI/Textures/Menu3/MenuSkinStock";
        public const string TextureSortDown = "GUI/Textures/Menu3/MenuSortDown";
        public const string TextureSortUp = "GUI/Textures/Menu3/MenuSortUp";
        public const string TextureSphere = "Textures/ggui shar";
        /// <summary>
        /// Statistics cells and positions come in Dark and Light pairs, and positions also have a
        /// third variant, My.
        /// </summary>
        public const string TextureStatisticsCellDark = "GUI/Textures/Menu3/MenuStatisticsCellDark";
        public const string TextureStatisticsCellLight = "GUI/Textures/Menu3/MenuStatisticsCellLight";
        public const string TextureStatisticsDropUp = "GUI/Textures/Menu3/MenuStatisticsDropUp";
        public const string TextureStatisticsPositionDark = "GUI/Textures/Menu3/MenuStatisticsPositionDark";
        public const string TextureStatisticsPositionLight = "GUI/Textures/Menu3/MenuStatisticsPositionLight";
        public const string TextureStatisticsPositionMy = "GUI/Textures/Menu3/MenuStatisticsPositionMy";
        public const string TextureTabIconFriends = "GUI/Textures/Menu3/MenuTabIconFriends";
        public const string TextureTabIconGames = "GUI/Textures/Menu3/MenuTabIconGames";
        public const string TextureTabIconMessages = "GUI/Textures/Menu3/MenuTabIconMessages";
        public const string TextureTextBoxSmall = "GUI/Textures/Menu3/MenuTextBoxSmall";
        public const string TextureTime = "Textures/ggui timer";
        public const string TextureTopScoresBack = "GUI/Textures/Menu3/MenuTopScoresBack";
        public const string TextureTransferTextbox = "GUI/Textures/Menu3/MenuTransferTextbox";
        /// <summary>
        /// The gun, rocket and auto lock upgrades each have a full image and a Small image, while
        /// armor and control have only the full one. The Icon and Label entries form separate sets.
        /// </summary>
        public const string TextureUpgradeArmor = "GUI/Textures/Menu3/MenuUpgradeArmor";
        public const string TextureUpgradeAutoLock = "GUI/Textures/Menu3/MenuUpgradeAutoLock";
        public const string TextureUpgradeAutoLockSmall = "GUI/Textures/Menu3/MenuUpgradeAutoLockSmall";
        public const string TextureUpgradeControl = "GUI/Textures/Menu3/MenuUpgradeControl";
        public const string TextureUpgradeGun = "GUI/Textures/Menu3/MenuUpgradeGun";
        public const string TextureUpgradeGunSmall = "GUI/Textures/Menu3/MenuUpgradeGunSmall";
        public const string TextureUpgradeIconGesture = "GUI/Textures/Menu3/MenuUpgradeIconGesture";
        public const string TextureUpgradeIconRadar = "GUI/Textures/Menu3/MenuUpgradeIconRadar";
        public const string TextureUpgradeIconRepair = "GUI/Textures/Menu3/MenuUpgradeIconRepair";
        public const string TextureUpgradeIconShield = "GUI/Textures/Menu3/MenuUpgradeIconShield";
        public const string TextureUpgradeIconSilver = "GUI/Textures/Menu3/MenuUpgradeIconSilver";
        public const string TextureUpgradeIconXp = "GUI/Textures/Menu3/MenuUpgradeIconXp";
        public const string TextureUpgradeLabelBox = "GUI/Textures/Menu3/MenuUpgradeLabelBox";
        public const string TextureUpgradeLabelPointer = "GUI/Textures/Menu3/MenuUpgradeLabelPointer";
        public const string TextureUpgradeRocket = "GUI/Textures/Menu3/MenuUpgradeRocket";
        public const string TextureUpgradeRocketSmall = "GUI/Textures/Menu3/MenuUpgradeRocketSmall";
        /// <summary>
        /// These two Download entries sit after the upgrade block instead of in name order.
        /// </summary>
        public const string TextureDownloadDolphin = "GUI/Textures/Menu3/MenuDownloadDolphin";
        public const string TextureDownloadHelipedia = "GUI/Textures/Menu3/MenuDownloadHelipedia";
    }
}
