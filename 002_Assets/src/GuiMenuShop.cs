/*
 * Shows the helicopter shop for models the pilot does not own yet. Awake builds the shop list from
 * a fixed, ordered set of models, keeping only unowned ones. It makes the first of them the
 * current model and initializes its 3D preview. OnGui either shows the hangar view or, while
 * IsShowingAdditionalInfo is set, a scrollable description of the current model. The hangar view
 * has a carousel, an Info button, tab buttons, parameter bars and a lock icon. Carousel picks come
 * back through SelectHelicopterModel. Back and the tab buttons only leave when the pilot owns at
 * least one helicopter; otherwise they show a notification.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;
using UnityEngine;

public static class GuiMenuShop
{
    public static int HelicoptersForShopCount
    {
        // Returns 0 until SelectHelicoptersAvailableForSale has filled the array.
        get { return helicopterModelTypesForShop != null ? helicopterModelTypesForShop.Length : 0; }
    }

    /// <summary>
    /// Toggled by the Info and Close buttons; set to false by Awake, by Back and by a new carousel
    /// selection.
    /// </summary>
    public static bool IsShowingAdditionalInfo;
    /// <summary>
    /// The model currently shown and described. If the shop list is empty, Awake leaves it at its
    /// previous value.
    /// </summary>
    private static HelicopterModelType helicopterModelType;
    private static HelicopterModelType[] helicopterModelTypesForShop;
    private static HelicopterModelType modelTypeToDrawInfo;
    /// <summary>
    /// Height of the info text content. It starts at 600, and DrawInfo replaces it with the
    /// measured height of the last drawn text.
    /// </summary>
    private static int heliInfoHeight = 600;

    public static void Awake()
    {
        SelectHelicoptersAvailableForSale();
        // The shop list holds only unowned models, so this picks its first entry, for example
        // Md500 when the pilot owns none of the listed models.
        foreach (HelicopterModelType modelType in helicopterModelTypesForShop)
        {
            if (!ProfileHelicopterHelper.HasHelicopter(modelType))
            {
                helicopterModelType = modelType;
                break;
            }
        }

        IsShowingAdditionalInfo = false;
        GuiMenuCommon.Hangar.IsBuyingHelicopter = false;
        GuiMenuCommon.Helicopter.InitializeHelicopter(helicopterModelType);

        GuiMenuCommon.SliderForIcons.IsNeedingToCheckTouch = true;
        // Resets the icon carousel to its start and lets it handle touches until GoBack turns that
        // off.
        GuiMenuCommon.SliderForIcons.ScrollPositionX = 0;
        foreach (HelicopterModelType modelType in helicopterModelTypesForShop)
        {
            if (!ProfileHelicopterHelper.HasHelicopter(modelType))
            {
                helicopterModelType = modelType;
                break;
            }
        }

        GuiMenuCommon.Helicopter.InitializeHelicopter(helicopterModelType);
    }

    public static void Back()
    {
        if (Profile.Pilot.HelicoptersCount != 0)
        {
            // The first Back press closes the info view; only the next press leaves the shop.
            if (IsShowingAdditionalInfo)
            {
                IsShowingAdditionalInfo = false;
            }
            else
            {
                if (Profile.Pilot.HelicoptersCount > 0)
                {
                    GuiMenuCommon.Helicopter.InitializeHelicopter();
                }
                else
                {
                    GuiMenuCommon.Helicopter.DestroyHelicopter();
                }

                GoBack();
            }
        }
        else
        {
            // With no helicopter owned, the shop cannot be left; the user is told to buy one
            // instead.
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouShouldBuyHelicopter), true, 5f);
        }
    }

    public static void OnGui()
    {
        DrawDialogName();

        // The info view takes the place of the whole hangar view, not just part of it.
        if (IsShowingAdditionalInfo)
        {
            ShowAdditionalInfo(helicopterModelType);
        }
        else//default screen, hangar
        {
            DrawHelicopterInHangar();
            DrawInfoButton();
            DrawTopButtons();

            GuiMenuCommon.Draw.DrawHelicopterName(helicopterModelType);
            DrawLock();
            // Parameter bars are hidden while Hangar.IsBuyingHelicopter is set.
            if (!GuiMenuCommon.Hangar.IsBuyingHelicopter)
            {
                DrawHelicopterParameters();
            }
        }
    }

    public static void Update()
    {
        GuiMenuCommon.RotateHelicopterTouch.UpdateTouchForRotation();
        GuiMenuCommon.Draw.UpdateDescriptionSlider();
    }

    public static void ShowAdditionalInfo(HelicopterModelType modelType)
    {
        // The model is kept in a field because DrawInfo is passed as a callback with no arguments.
        modelTypeToDrawInfo = modelType;
        HelicopterModelTypeDataBase modelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(modelTypeToDrawInfo);
        string name = modelTypeData.FullName;

        GuiMenuCommon.Draw.DrawMainWindow(name);
        // heliInfoHeight is passed before the DrawInfo callback updates it, so the scroll height
        // always comes from the previous draw.
        GuiMenuCommon.Draw.DrawDescriptionAtWindowBig(null, DrawInfo, heliInfoHeight, 0, 445, false);
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnAdditionalInfoClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Close));
    }

    public static void DrawInfoButton()
    {
        GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(OnAdditionalInfoClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Info), 755, 123, Consts.MainWindowLeftNotScaleFrom, 100, 0, 0, TextAnchor.UpperCenter);
    }

    private static void DrawInfo()
    {
        // On mobile, the Helipedia icon sits at 20 and the text starts at 120. On other platforms
        // the text starts at -20.
        int top = 0;
        if (Version.IsMobileOs)
        {
            top += 20;
            DrawHelipediaIcon(top);
            top += 100;
        }
        else
        {
            top -= 20;
        }

        HelicopterModelTypeDataBase modelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(modelTypeToDrawInfo);
        string text = string.Format("{0}\n\n{1}", modelTypeData.Description, LocalizationManager.ToLocalizedString(LocalizationKey.DescriptionTakenFrom));

        int left = 10;

        string txt = text;
        FontHelper.SetFontSize(FontSize.Pt24);
        GUIStyle labelStyle = StyleHelper.LabelStyle;
        labelStyle.normal.textColor = ColorHelper.LightBlueColor;
        int width = 690 - left;
        // CalcHeight measures in screen pixels, so the width is scaled up and the result scaled
        // back into layout units. With a multiplier of 2, the 680-unit width is measured as 1360
        // px, and a 400 px result becomes 200 units.
        int height = (int)(labelStyle.CalcHeight(StyleHelper.GuiContent(txt), width * DeviceMultipliers.SizeMultiplier) / DeviceMultipliers.SizeMultiplier);
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, width, height, 0, 0);
        LabelHelper.GuiLabel(rect, txt, labelStyle);
        top += height;

        // For example, on mobile with a 200-unit text height, heliInfoHeight becomes 120 + 200 =
        // 320.
        heliInfoHeight = top;
    }

    private static void DrawHelipediaIcon(int top)
    {
        var icon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuHelipediaLink"];
        // The icon is drawn at 90% of its texture size, 5 units above top. The same rect is also
        // the button that opens Helipedia.
        Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 0, top - 5, (int)(icon.width * 0.9f),
                                                (int)(icon.height * 0.9f), 0, 0);
        GUI.DrawTexture(rect, icon);
        ButtonHelper.Button(rect, GuiMenuCommon.Click.GoToHeliPediaApplication);
    }

    private static void DrawDialogName()
    {
        string backText = LocalizationManager.ToLocalizedString(LocalizationKey.Back);
        GuiMenuCommon.Draw.DrawMainTopButton(backText, Back, true);
        string shopText = LocalizationManager.ToLocalizedString(LocalizationKey.Shop);
        GuiMenuCommon.Draw.DrawTitle(shopText);
    }

    private static void DrawHelicopterInHangar()
    {
        GuiMenuCommon.Hangar.OnGUI(helicopterModelTypesForShop, helicopterModelType, SelectHelicopterModel);
    }

    private static void DrawHelicopterParameters()
    {
        int paramIndex = 0;
        // Draws one row per HelicopterUpgradeType value, in enum order, with paramIndex as the row
        // position. The weapons row below takes the next index.
        foreach (HelicopterUpgradeType upgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
        {
            var maxUpgradeLevel = HelicopterUpgradeLevel.WithoutUpgrade;
            // The bar shows the base value without upgrade and an extra segment for the Level3
            // addition, both divided by the type's maximum. For example, 50 of 200 fills 0.25.
            int parameter = UpgradeHelper.GetParameterValue(helicopterModelType, upgradeType, maxUpgradeLevel);
            int maxValue = UpgradeHelper.GetParameterMaxValue(upgradeType);

            int additionalValue = UpgradeHelper.GetParameterAdditionalValue(helicopterModelType, upgradeType,
                                                                            HelicopterUpgradeLevel.Level3);
            GuiMenuCommon.Draw.DrawHelicopterParameter(paramIndex, UpgradeHelper.GetNameForUpgradeTypeParameter(upgradeType),
                                                       parameter.ToString(), parameter * 1f/maxValue,
                                                       additionalValue*1f/maxValue, additionalValue.ToString());
            paramIndex++;
        }
        HelicopterModelTypeDataBase helicopterModelTypeData =
            HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        // Builds bullets/rockets/auto-aim counts, for example 800, 8 and 2 give "800/8/2". The bar
        // fill is the rocket count over the highest rocket count of any helicopter, for example
        // 8/16 = 0.5.
        string bulletsRocketsLocksValue = string.Format("{0}/{1}/{2}", helicopterModelTypeData.MaxBulletCount,
                                                        helicopterModelTypeData.MaxRocketCount,
                                                        helicopterModelTypeData.MaxAutoAimingRocketCount);
        GuiMenuCommon.Draw.DrawHelicopterParameter(paramIndex, LocalizationManager.ToLocalizedString(LocalizationKey.BulletsRocketsAutoLocks), bulletsRocketsLocksValue,
                                                   helicopterModelTypeData.MaxRocketCount*1f/
                                                   ProfileHelicopterHelper.MaxRocketCountOfAllHelicopter, 0, null, true,
                                                   helicopterModelTypeData.MaxBulletCount.ToString(), 
                                                   helicopterModelTypeData.MaxRocketCount.ToString(),
                                                   helicopterModelTypeData.MaxAutoAimingRocketCount.ToString());
    }

    private static void DrawLock()
    {
        // The big lock is drawn over the preview whenever CanBuyHelicopter returns false for the
        // current model.
        if (!ProfileHelicopterHelper.CanBuyHelicopter(helicopterModelType, false))
        {
            Texture lockIcon = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuBigLock"];
            Rect rect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, 500, 200, lockIcon.width, lockIcon.height, -1, -1);
            GUI.DrawTexture(rect, lockIcon);
        }
    }

    private static void DrawTopButtons()
    {
        int width = 180;
        int height = 70;
        // The left tab is this screen and has no handler. The last argument of the other two tabs
        // is true when the pilot owns no helicopter, and their handlers also refuse in that case.
        GuiMenuCommon.Draw.DrawTopLeftButton(width, height, LocalizationManager.ToLocalizedString(LocalizationKey.HeliShop), null);
        GuiMenuCommon.Draw.DrawTopCentralButton(width, height, LocalizationManager.ToLocalizedString(LocalizationKey.Armament),
                                                OnHangarClick, true, Profile.Pilot.HelicoptersCount == 0);
        GuiMenuCommon.Draw.DrawTopRightButton(width, height, LocalizationManager.ToLocalizedString(LocalizationKey.Boosts), OnImprovementsClick, true, Profile.Pilot.HelicoptersCount == 0);
    }

    private static void OnImprovementsClick(params object[] objects)
    {
        if (Profile.Pilot.HelicoptersCount != 0)
        {
            // Switching tabs pops this dialog, opens the upgrade dialog with no delay, and then
            // re-initializes the helicopter without a model argument.
            DialogsHelper.PopLastDialog();
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.UpgradeBonus, 0);
            GuiMenuCommon.Helicopter.InitializeHelicopter();
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouShouldBuyHelicopter), true, 5f);
        }
    }

    private static void GoBack()
    {
        // Turns off carousel touch handling that Awake turned on, before returning to the main
        // menu.
        GuiMenuCommon.SliderForIcons.IsNeedingToCheckTouch = false;
        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.MainMenu, 0.3f);
    }

    private static void OnAdditionalInfoClick(params object[] objects)
    {
        IsShowingAdditionalInfo = !IsShowingAdditionalInfo;
    }

    private static void OnHangarClick(params object[] objects)
    {
        if (Profile.Pilot.HelicoptersCount != 0)
        {
            DialogsHelper.PopLastDialog();
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Helicopter, 0);
            GuiMenuCommon.Helicopter.InitializeHelicopter();
        }
        else
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.YouShouldBuyHelicopter), true, 5f);
        }
    }

    private static void SelectHelicopterModel(params object[] objects)
    {
        // Expects objects[0] to hold the model value as a boxed int; an empty array throws
        // IndexOutOfRangeException.
        helicopterModelType = (HelicopterModelType)(int)objects[0];
        // Only an owned model becomes the profile's selected helicopter; an unowned one is only
        // previewed.
        if (ProfileHelicopterHelper.HasHelicopter(helicopterModelType))
        {
            ProfileHelicopterHelper.SelectHelicopter(helicopterModelType);
        }
        GuiMenuCommon.Helicopter.InitializeHelicopter(helicopterModelType);
        IsShowingAdditionalInfo = false;
        // Memory is freed after the new preview model has been initialized.
        CommonGameObject.Instance.FreeMemory();
    }

    public static List<HelicopterModelType> SelectHelicoptersAvailableForSale()
    {
        // This array sets the order in which models appear in the shop.
        HelicopterModelType[] helicopterModelTypes = { 
                                                         HelicopterModelType.Md500, 
                                                         HelicopterModelType.Uh1,
                                                         HelicopterModelType.Ch14,
                                                         HelicopterModelType.W3A,
                                                         HelicopterModelType.Lynx,
                                                         HelicopterModelType.Csh2,
                                                         HelicopterModelType.As332,
                                                         HelicopterModelType.Mi8,
                                                         HelicopterModelType.Ah1W,
                                                         HelicopterModelType.Mi24,
                                                         HelicopterModelType.Ka50,
                                                         HelicopterModelType.Pah2,
                                                         HelicopterModelType.Ah64,
                                                         HelicopterModelType.Ka52,
                                                         HelicopterModelType.Uh60,
                                                         HelicopterModelType.Mi28,
                                                         HelicopterModelType.Rah66,
                                                         HelicopterModelType.Ka58,
                                                         HelicopterModelType.X2,
                                                         HelicopterModelType.At99,
                                                         HelicopterModelType.Ka85,
                                                     };
        var acceptableHelis = new List<HelicopterModelType>();
        foreach (HelicopterModelType helicopterModelType in helicopterModelTypes)
        {
            if (!ProfileHelicopterHelper.HasHelicopter(helicopterModelType))
            {
                acceptableHelis.Add(helicopterModelType);
            }
        }
        // Stores the filtered array for the shop's own use, including HelicoptersForShopCount, and
        // returns the same models as a new list.
        helicopterModelTypesForShop = acceptableHelis.ToArray();
        return acceptableHelis;
    }
}
