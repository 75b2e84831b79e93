/*
 * Static entry points acting on the current pilot's UpgradeBonuses list: buying a bonus for a day,
 * week, month or a free hour, reading remaining time and the free-use flag, and looking up display
 * data. Display and price lookups build a throwaway instance through UpgradeBonusBase.GetInstance
 * just to read its properties. Purchases go through BuyUpgradeBonus, which checks gold, replaces
 * any entry of that kind with one that adds the unspent time, and then deducts the cost.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    public static class UpgradeBonusHelper
    {
        #region Other methods

        /// <summary>
        /// Replaces every bonus with one of each of the six kinds lasting 365 days, 31,536,000 s;
        /// existing free-use flags are dropped.
        /// </summary>
        public static void UnlockAllBonuses()
        {
            Profile.Pilot.UpgradeBonuses.Clear();
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusGesture(365 * 24 * 60 * 60));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusRadar(365 * 24 * 60 * 60));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusRepair(365 * 24 * 60 * 60));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusShield(365 * 24 * 60 * 60));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusSilver(365 * 24 * 60 * 60));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusXp(365 * 24 * 60 * 60));
        }

        public static void BuyUpgradeBonusForOneDay(UpgradeBonus upgradeBonus)
        {
            int costInGold = GetPriceInGoldForUpgradeBonusForOneDay(upgradeBonus);
            BuyUpgradeBonus(upgradeBonus, costInGold, 24 * 60 * 60);
		}

        public static void BuyUpgradeBonusForOneWeek(UpgradeBonus upgradeBonus)
        {
            int costInGold = GetPriceInGoldForUpgradeBonusForOneWeek(upgradeBonus);
            BuyUpgradeBonus(upgradeBonus, costInGold, 7 * 24 * 60 * 60);
		}

        public static void BuyUpgradeBonusForOneMonth(UpgradeBonus upgradeBonus)
        {
            int costInGold = GetPriceInGoldForUpgradeBonusForOneMonth(upgradeBonus);
            // A month counts as 31 days, 2,678,400 s.
            BuyUpgradeBonus(upgradeBonus, costInGold, 31 * 24 * 60 * 60);
		}

        public static void BuyUpgradeBonusFree(UpgradeBonus upgradeBonus)
        {
            // Grants 3600 s at no cost and sets the free-use flag; this method does not itself
            // read that flag.
            BuyUpgradeBonus(upgradeBonus, 0, 60 * 60, true);
        }

        public static string GetDescriptionForUpgradeBonus(UpgradeBonus upgradeBonus)
        {
            return UpgradeBonusBase.GetInstance(upgradeBonus).Description;
        }

        public static Texture GetIconForUpgradeBonus(UpgradeBonus upgradeBonus)
        {
            return UpgradeBonusBase.GetInstance(upgradeBonus).Texture;
        }

        public static string GetNameForUpgradeBonus(UpgradeBonus upgradeBonus)
        {
            return UpgradeBonusBase.GetInstance(upgradeBonus).Name;
        }

        public static int GetPriceInGoldForUpgradeBonusForOneDay(UpgradeBonus upgradeBonus)
        {
            int cost = UpgradeBonusBase.GetInstance(upgradeBonus).PriceInGoldForOneDay;
            return cost;
        }

        public static int GetPriceInGoldForUpgradeBonusForOneWeek(UpgradeBonus upgradeBonus)
        {
            int cost = UpgradeBonusBase.GetInstance(upgradeBonus).PriceInGoldForOneWeek;
            return cost;
        }

        public static int GetPriceInGoldForUpgradeBonusForOneMonth(UpgradeBonus upgradeBonus)
        {
            int cost = UpgradeBonusBase.GetInstance(upgradeBonus).PriceInGoldForOneMonth;
            return cost;
        }

        /// <summary>
        /// Returns 0 when the kind is not installed or has run out.
        /// </summary>
        public static double GetSecondsLeftForUpgradeBonusInstalled(UpgradeBonus upgradeBonus)
        {
            double seconds = 0;
            UpgradeBonusBase upgradeBonusSaved = GetInstalledUpgradeBonus(upgradeBonus);
            if (upgradeBonusSaved != null && upgradeBonusSaved.IsActive)
            {
                seconds = upgradeBonusSaved.SecondsLeft;
            }
            return seconds;
        }

        public static bool IsUpgradeBonusFreeUsed(UpgradeBonus upgradeBonus)
        {
            UpgradeBonusBase upgradeBonusSaved = GetInstalledUpgradeBonus(upgradeBonus);
            if (upgradeBonusSaved != null && upgradeBonusSaved.IsUpgradeBonusFreeUsed)
            {
                return true;
            }

            return false;
        }

        public static bool IsUpgradeBonusInstalled(UpgradeBonus upgradeBonus)
        {
            UpgradeBonusBase upgradeBonusSaved = GetInstalledUpgradeBonus(upgradeBonus);
            if (upgradeBonusSaved != null && upgradeBonusSaved.IsActive)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Example: 2 h left on Xp plus a one-day purchase gives one new Xp entry with 86400 + 7200
        /// = 93600 s, stamped now. A balance equal to the cost is enough; with less, nothing
        /// changes and a message shows the cost.
        /// </summary>
        static void BuyUpgradeBonus(UpgradeBonus upgradeBonus, int costInGold, double durationInSeconds, bool isFree = false)
        {
            if (Profile.Pilot.Gold >= costInGold)
            {
                if (!isFree)
                {
                    StoreKitBinding.LogEvent("BuyUpgradeBonus");
                    StoreKitBinding.LogEvent(string.Format("BuyUpgradeBonusFor{0}", upgradeBonus.ToString()));
                    // Logs the bought duration before the remainder is added, e.g.
                    // BuyUpgradeBonusFor86400.
                    StoreKitBinding.LogEvent(string.Format("BuyUpgradeBonusFor{0}", durationInSeconds));
                }

                UpgradeBonusBase upgradeBonusSaved = GetInstalledUpgradeBonus(upgradeBonus);
                bool isUpgradeBonusFreeUsed = false;
                if (upgradeBonusSaved != null)
                {
                    // Carrying the flag over keeps the free use marked once taken, even after paid
                    // renewals.
                    isUpgradeBonusFreeUsed = upgradeBonusSaved.IsUpgradeBonusFreeUsed;
                    if (upgradeBonusSaved.IsActive)
                    {
                        durationInSeconds += upgradeBonusSaved.SecondsLeft;
                    }

                    // Removing the old entry before adding keeps one entry per kind for
                    // GetInstalledUpgradeBonus.
                    Profile.Pilot.UpgradeBonuses.Remove(upgradeBonusSaved);
                }

                UpgradeBonusBase newUpgradeBonus = UpgradeBonusBase.GetInstance(upgradeBonus, durationInSeconds, DateTime.UtcNow);
                newUpgradeBonus.IsUpgradeBonusFreeUsed = isFree || isUpgradeBonusFreeUsed;
                Profile.Pilot.UpgradeBonuses.Add(newUpgradeBonus);

                Profile.Pilot.Gold -= costInGold;
            }
            else
            {
                Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, costInGold });
            }
        }

        static UpgradeBonusBase GetInstalledUpgradeBonus(UpgradeBonus upgradeBonus)
        {
            // Returns the first entry of this kind, or null when there is none.
            return Profile.Pilot.UpgradeBonuses.FirstOrDefault(bonus => bonus.UpgradeBonus == upgradeBonus);
        }

        #endregion
    }
}
