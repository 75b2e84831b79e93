/*
 * Draws and drives the boosts dialog of the main menu with Unity's immediate-mode GUI. It shows a
 * row of icons for every UpgradeBonus value, a description box with a pointer under the selected
 * one, navigation buttons, and buy buttons for the selected bonus. OnGui redraws everything each
 * GUI pass from two static fields, the selected bonus and a pending-confirmation flag, so clicks
 * only change those fields or call UpgradeBonusHelper, and the next pass reflects the result. Paid
 * purchases take two calls of the same handler: the first checks gold and opens a confirmation
 * alert that calls the handler back, and the second performs the purchase.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

namespace Assets.Scripts.GuiMenu
{
    public static class GuiMenuUpgradeBonus
    {
        #region Static Fields

        /// <summary>
        /// Bonus whose buy buttons, description and pointer are shown; it is changed only by Awake
        /// and by icon clicks.
        /// </summary>
        private static UpgradeBonus currentUpgradeBonus;

        /// <summary>
        /// True between the first click of a paid buy button, which opens the confirmation alert,
        /// and either the alert's confirm callback or OnBuyRefuse. It is shared by the day, week
        /// and month handlers, so whichever handler the alert calls back performs the purchase.
        /// </summary>
        private static bool isConfirmToBuyShowed;

        #endregion

        #region Instance Methods

        /// <summary>
        /// Resets the dialog so Shield is selected and no confirmation is pending.
        /// </summary>
        public static void Awake()
        {
            currentUpgradeBonus = UpgradeBonus.Shield;
            isConfirmToBuyShowed = false;
        }

        /// <summary>
        /// Returns to the main menu, passing 0.3f to OnNextDialogClick; unlike the shop and hangar
        /// buttons, it does not pop the last dialog first.
        /// </summary>
        public static void Back()
        {
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.MainMenu, 0.3f);
        }

        /// <summary>
        /// Immediate-mode GUI paints in call order, so the pointer, description box and text, drawn
        /// last, cover anything drawn earlier where they overlap.
        /// </summary>
        public static void OnGui()
        {
            DrawDialogName();
            DrawTopButtons();
            DrawBuyButtons();
            DrawIcons();
            DrawPointer();
        }

        public static void Update()
        {
            // Forwards every frame to the shared touch handling for rotating the helicopter.
            GuiMenuCommon.RotateHelicopterTouch.UpdateTouchForRotation();
        }

        private static void DrawBuyButtons()
        {
            // Until the bonus's free use is taken, the left slot offers the free option labelled
            // with the Hour key, and day and week move to the centre and right. Afterwards the
            // three slots are day, week and month, each showing its gold price.
            if (UpgradeBonusHelper.IsUpgradeBonusFreeUsed(currentUpgradeBonus))
            {
                GuiMenuCommon.Draw.DrawTopLeftButton(
                    5,
                    378,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Day),
                    OnBuyDayClick,
                    true,
                    false,
                    false,
                    true,
                    UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(currentUpgradeBonus));

                GuiMenuCommon.Draw.DrawTopCentralButton(
                    5,
                    378,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Week),
                    OnBuyWeekClick,
                    true,
                    false,
                    false,
                    true,
                    UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneWeek(currentUpgradeBonus));

                GuiMenuCommon.Draw.DrawTopRightButton(
                    5,
                    378,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Month),
                    OnBuyMonthClick,
                    true,
                    false,
                    false,
                    true,
                    UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneMonth(currentUpgradeBonus));
            }
            else
            {
                // The free option shows no price and goes to OnBuyFreeClick, which buys without a
                // gold check or confirmation.
                GuiMenuCommon.Draw.DrawTopLeftButton(
                    5,
                    378,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Hour),
                    OnBuyFreeClick,
                    true);

                GuiMenuCommon.Draw.DrawTopCentralButton(
                    5,
                    378,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Day),
                    OnBuyDayClick,
                    true,
                    false,
                    false,
                    true,
                    UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(currentUpgradeBonus));

                GuiMenuCommon.Draw.DrawTopRightButton(
                    5,
                    378,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Week),
                    OnBuyWeekClick,
                    true,
                    false,
                    false,
                    true,
                    UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneWeek(currentUpgradeBonus));
            }
        }

        private static void DrawDialogName()
        {
            string backButtonLabel = LocalizationManager.ToLocalizedString(LocalizationKey.Back);

            GuiMenuCommon.Draw.DrawMainTopButton(backButtonLabel, Back, true);
            GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.Boosts), null);
        }

        private static void DrawIcons()
        {
            int y = 0;
            // One icon per enum value, in the order Enum.GetValues returns them (sorted by
            // underlying value); y is the slot index, so with four values the slots are 0 to 3.
            foreach (UpgradeBonus upgradeBonus in System.Enum.GetValues(typeof(UpgradeBonus)))
            {
                bool isUpgradeBonusInstalled = UpgradeBonusHelper.IsUpgradeBonusInstalled(upgradeBonus);
                // Both the icon and the text drawn on it carry the bonus in their argument array,
                // so a click on either calls OnIconClick with that value.
                GuiMenuCommon.Draw.DrawIcon(
                    UpgradeBonusHelper.GetIconForUpgradeBonus(upgradeBonus),
                    UpgradeBonusHelper.GetNameForUpgradeBonus(upgradeBonus),
                    OnIconClick,
                    new object[] { upgradeBonus },
                    y,
                    6,
                    currentUpgradeBonus == upgradeBonus,
                    false,
                    true);
                // Installed bonuses show the remaining time, with the seconds left truncated to
                // int and formatted as hours and minutes; others show the localized NotInstalled
                // text.
                string label = isUpgradeBonusInstalled
                    ? MoneyHelper.GetFormattedTimeHourMinutesString(
                        (int)UpgradeBonusHelper.GetSecondsLeftForUpgradeBonusInstalled(upgradeBonus), true, true)
                    : LocalizationManager.ToLocalizedString(
                        LocalizationKey.NotInstalled);
                // The not-installed flag and the installed flag are passed separately, so the text
                // styling differs between the two states.
                GuiMenuCommon.Draw.DrawStringOnIcon(
                    label,
                    null,
                    OnIconClick,
                    new object[] { upgradeBonus },
                    y,
                    6,
                    currentUpgradeBonus == upgradeBonus,
                    !isUpgradeBonusInstalled,
                    true,
                    1,
                    true,
                    0,
                    false,
                    isUpgradeBonusInstalled);

                y++;
            }
        }

        private static void DrawPointer()
        {
            // Draws the description box, a pointer aimed at the selected icon, and the selected
            // bonus's description, all from unscaled coordinates passed to CreateScaledRect.
            int unscaledOffset = 30;
            Texture labelTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeLabelBox"];
            // The box's left edge comes from the device multipliers before scaling, and the rect
            // is raised and heightened by unscaledOffset, so a texture 60 units tall becomes a
            // rect 90 tall starting at 424.
            Rect position =
                RectHelper.CreateScaledRect(ScaleType.ScalePositionAndWidth,
                                            (int)
                                            (33f *
                                             DeviceMultipliers.HorizontalMultiplier /
                                             DeviceMultipliers.SizeMultiplier),
                                            454 - unscaledOffset,
                                            labelTexture.width + 100,
                                            labelTexture.height + unscaledOffset,
                                            0,
                                            408);
            GUI.DrawTexture(position, labelTexture);

            Texture pointerTexture = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeLabelPointer"];
            // The pointer's x and its reference x move by 162 units per step of the selected
            // enum's integer value; value 2 gives x 374 and reference 324. Its top sits 2 units
            // above the box's bottom edge (454 plus texture height), so the two overlap slightly.
            position = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                   162 * (int)currentUpgradeBonus + 50,
                                                   454 + labelTexture.height - 2,
                                                   pointerTexture.width,
                                                   pointerTexture.height,
                                                   162 * (int)currentUpgradeBonus,
                                                   408);
            GUI.DrawTexture(position, pointerTexture);

            // The text rect reuses the box's unscaled size but has a fixed left of 33 instead of
            // the computed left used for the box texture.
            position = RectHelper.CreateScaledRect(ScaleType.ScalePosition,
                                                   33,
                                                   454 - unscaledOffset,
                                                   labelTexture.width + 100,
                                                   labelTexture.height + unscaledOffset,
                                                   480,
                                                   408);

            // The font size is set before GuiLabel because LabelHelper shifts the rect by an
            // amount derived from the current font size.
            FontHelper.SetFontSize(FontSize.Pt30);
            GUIStyle style = StyleHelper.LabelStyle;

            style.normal.textColor = ColorHelper.AlmostWhiteColor;
            style.alignment = TextAnchor.MiddleCenter;

            LabelHelper.GuiLabel(position,
                                    UpgradeBonusHelper.GetDescriptionForUpgradeBonus(currentUpgradeBonus),
                                    style);
        }

        private static void DrawTopButtons()
        {
            int leftOffset = 180;
            int topOffset = 70;

            // With no helicopters for sale, the shop button is left out. Armament is then drawn
            // through the left-button call, with its offset increased by the difference between
            // the right-button and central-button constants. Boosts always stays on the right with
            // no click handler.
            if (GuiMenuShop.HelicoptersForShopCount > 0)
            {
                GuiMenuCommon.Draw.DrawTopLeftButton(leftOffset,
                                                     topOffset,
                                                     LocalizationManager.ToLocalizedString(
                                                         LocalizationKey.HeliShop),
                                                     OnShopClick,
                                                     true);
                GuiMenuCommon.Draw.DrawTopCentralButton(leftOffset,
                                                        topOffset,
                                                        LocalizationManager.ToLocalizedString(
                                                            LocalizationKey.Armament),
                                                        OnHangarClick,
                                                        true);
            }
            else
            {
                int hangarLeftOffset = leftOffset + (Consts.MainWindowRightButtonLeftOffset - Consts.MainWindowRightLeftCentralButtonLeftOffset);

                GuiMenuCommon.Draw.DrawTopLeftButton(hangarLeftOffset,
                                                     topOffset,
                                                     LocalizationManager.ToLocalizedString(LocalizationKey.Armament),
                                                     OnHangarClick,
                                                     true);
            }

            GuiMenuCommon.Draw.DrawTopRightButton(leftOffset,
                                                  topOffset,
                                                  LocalizationManager.ToLocalizedString(LocalizationKey.Boosts),
                                                  null,
                                                  true,
                                                  true);
        }

        /// <summary>
        /// Two-stage purchase. With the flag clear and enough gold, it sets the flag and opens an
        /// alert whose confirm callback is this same method with the same arguments. On that
        /// callback the flag is set, so it buys one day and toggles the flag back to false. With
        /// too little gold, it shows the not-enough-money message and the flag stays clear.
        /// </summary>
        private static void OnBuyDayClick(object[] objects)
        {
            if (isConfirmToBuyShowed)
            {
                UpgradeBonusHelper.BuyUpgradeBonusForOneDay(currentUpgradeBonus);

                isConfirmToBuyShowed = !isConfirmToBuyShowed;
            }
            else
            {
                int price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(currentUpgradeBonus);
                // Gold is compared only when asking: 120 gold against a price of 150 takes the
                // else branch, while exactly 150 passes.
                if (Profile.Pilot.Gold >= price)
                {
                    isConfirmToBuyShowed = !isConfirmToBuyShowed;

                    AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                                         string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToBuyFor),
                                                       UpgradeBonusHelper.GetNameForUpgradeBonus(currentUpgradeBonus),
                                                       MoneyHelper.GetFormattedMoneyString(price, false)),
                                         true,
                                         OnBuyDayClick,
                                         objects,
                                         OnBuyRefuse);
                }
                else
                {
                    // The shared not-enough-money message receives true and the price in a
                    // two-element array.
                    GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[2]{true, price});
                }
            }
        }

        private static void OnBuyFreeClick(object[] objects)
        {
            // Buys straight away, with no confirmation and no change to isConfirmToBuyShowed.
            UpgradeBonusHelper.BuyUpgradeBonusFree(currentUpgradeBonus);
        }

        /// <summary>
        /// Same two-stage flow as OnBuyDayClick, using the one-month price and purchase.
        /// </summary>
        private static void OnBuyMonthClick(object[] objects)
        {
            if (isConfirmToBuyShowed)
            {
                UpgradeBonusHelper.BuyUpgradeBonusForOneMonth(currentUpgradeBonus);

                isConfirmToBuyShowed = !isConfirmToBuyShowed;
            }
            else
            {
                int price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneMonth(currentUpgradeBonus);
                if (Profile.Pilot.Gold >= price)
                {
                    isConfirmToBuyShowed = !isConfirmToBuyShowed;

                    AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                                         string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToBuyFor),
                                                       UpgradeBonusHelper.GetNameForUpgradeBonus(currentUpgradeBonus),
                                                       MoneyHelper.GetFormattedMoneyString(price, false)),
                                         true,
                                         OnBuyMonthClick,
                                         objects,
                                         OnBuyRefuse);
                }
                else
                {
                    GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[2] { true, price });
                }
            }
        }

        /// <summary>
        /// Refuse callback of the alert: clears the flag so the next buy click asks again instead
        /// of buying.
        /// </summary>
        private static void OnBuyRefuse(object[] objects)
        {
            isConfirmToBuyShowed = false;
        }

        /// <summary>
        /// Same two-stage flow as OnBuyDayClick, using the one-week price and purchase.
        /// </summary>
        private static void OnBuyWeekClick(object[] objects)
        {
            if (isConfirmToBuyShowed)
            {
                UpgradeBonusHelper.BuyUpgradeBonusForOneWeek(currentUpgradeBonus);

                isConfirmToBuyShowed = !isConfirmToBuyShowed;
            }
            else
            {
                int price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneWeek(currentUpgradeBonus);
                if (Profile.Pilot.Gold >= price)
                {
                    isConfirmToBuyShowed = !isConfirmToBuyShowed;

                    AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                                         string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToBuyFor),
                                                       UpgradeBonusHelper.GetNameForUpgradeBonus(currentUpgradeBonus),
                                                       MoneyHelper.GetFormattedMoneyString(price, false)),
                                         true,
                                         OnBuyWeekClick,
                                         objects,
                                         OnBuyRefuse);
                }
                else
                {
                    GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[2] { true, price });
                }
            }
        }

        private static void OnHangarClick(object[] objects)
        {
            // Pops the last dialog before opening the helicopter dialog, and passes 0 where Back
            // passes 0.3f.
            DialogsHelper.PopLastDialog();
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Helicopter, 0);
        }

        private static void OnIconClick(object[] objects)
        {
            // objects[0] is the bonus that DrawIcons put in the argument array; selecting it
            // changes the buy buttons, pointer and description on the next pass.
            currentUpgradeBonus = (UpgradeBonus)(int)objects[0];
        }

        private static void OnShopClick(object[] objects)
        {
            // Same as OnHangarClick, but opens the shop dialog.
            DialogsHelper.PopLastDialog();
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Shop, 0);
        }

        #endregion
    }
}
