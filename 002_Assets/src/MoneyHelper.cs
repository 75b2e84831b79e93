/*
 * Prices and formats the game's two currencies, silver and gold, for the current pilot. Upgrade
 * prices are fixed fractions of the helicopter's silver price, rounded to hundreds. The summing
 * helpers add up what the pilot has already bought, reading each upgrade level from UpgradeHelper.
 * Repair cost, currency exchange and the money and time formatters are separate helpers. Several
 * of them read the current pilot from Profile, so it must be set before they are called.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using UnityEngine;

public static class MoneyHelper
{
    /// <summary>
    /// Silver per gold at the top of the exchange scale. SilverToGoldExchange and Level3 gold
    /// prices divide by it, and GoldToSilverExchange reaches it at 1000 gold.
    /// </summary>
    public const int GoldSilverExchangeRateMax = 10000;
    /// <summary>
    /// Silver per gold at the bottom of the scale, which GoldToSilverExchange reaches at 50 gold.
    /// </summary>
    public const int GoldSilverExchangeRateMin = 5000;

    public static bool CanMakePurchase
    {
        // False only for standalone builds that are not web builds.
        get { return !Version.IsStandalone || Version.IsWeb; }
    }

    public static bool IsPurchasePageAvailable
    {
        // On iOS the page needs at least one store product; on other platforms it is always
        // available.
        get { return StoreKitManager.StoreKitProducts.Count > 0 || !Version.IsIOs; }
    }

    public static float MoneyBackPercentage
    {
        get { return Profile.Pilot.Helicopter.Wear; }
    }

    public static int GetCostOfAllUpgradesForCurrentPilot()
    {
        var cost = 0;

        // Sums over every value of HelicopterUpgradeType; a type that GetCostOfUpgrade does not
        // price adds 0.
        foreach (HelicopterUpgradeType helicopterUpgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
        {
            cost += GetCostOfAllUpgradesForCurrentPilotForUpgradeType(helicopterUpgradeType);
        }

        return cost;
    }

    public static int GetCostOfAllUpgradesForCurrentPilotForUpgradeType(HelicopterUpgradeType helicopterUpgradeType)
    {
        var cost = 0;
        // Adds the price of every level bought so far, with Level3 counted at half. For a
        // 10000-silver helicopter with Speed at Level3 that is 2350 + 2100 + 1600 = 6050. Any
        // other level value adds nothing.
        switch (UpgradeHelper.GetUpgradeLevel(helicopterUpgradeType))
        {
            case HelicopterUpgradeLevel.Level3:
                cost +=
                    Mathf.RoundToInt(GetCostOfUpgrade(Profile.Pilot.HelicopterModelType, helicopterUpgradeType, HelicopterUpgradeLevel.Level3) * 0.5f);
                cost += GetCostOfUpgrade(Profile.Pilot.HelicopterModelType, helicopterUpgradeType, HelicopterUpgradeLevel.Level2);
                cost += GetCostOfUpgrade(Profile.Pilot.HelicopterModelType, helicopterUpgradeType, HelicopterUpgradeLevel.Level1);
                break;
            case HelicopterUpgradeLevel.Level2:
                cost += GetCostOfUpgrade(Profile.Pilot.HelicopterModelType, helicopterUpgradeType, HelicopterUpgradeLevel.Level2);
                cost += GetCostOfUpgrade(Profile.Pilot.HelicopterModelType, helicopterUpgradeType, HelicopterUpgradeLevel.Level1);
                break;
            case HelicopterUpgradeLevel.Level1:
                cost += GetCostOfUpgrade(Profile.Pilot.HelicopterModelType, helicopterUpgradeType, HelicopterUpgradeLevel.Level1);
                break;
        }
        return cost;
    }

    public static int GetCostOfRepair()
    {
        var cost = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(Profile.Pilot.HelicopterModelType).CostInSilver;

        // Charges the helicopter's silver price times (1 - Wear), rounded up to whole hundreds. A
        // price of 25000 at Wear 0.75 gives 6250, then (6250 + 99) / 100 * 100 = 6300.
        return ((int)(cost * (1f - Profile.Pilot.Helicopter.Wear)) + 99) / 100 * 100;
    }

    public static int GetCostOfUpgrade(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel, bool convertToGoldIfNeeded = false)
    {
        float cost;
        var helicopterCost = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).CostInSilver;
        // Each level costs a fixed fraction of the helicopter's silver price, truncated to whole
        // silver. Strength and AutoAimingRocket use the same rates, and unknown types or levels
        // cost 0.
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        cost = (int) (helicopterCost * 0.16f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        cost = (int) (helicopterCost * 0.21f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        cost = (int) (helicopterCost * 0.47f);
                        break;
                    default:
                        cost = 0;
                        break;
                }
                break;
            case HelicopterUpgradeType.Strength:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        cost = (int) (helicopterCost * 0.11f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        cost = (int) (helicopterCost * 0.14f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        cost = (int) (helicopterCost * 0.32f);
                        break;
                    default:
                        cost = 0;
                        break;
                }
                break;
            case HelicopterUpgradeType.Bullet:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        cost = (int) (helicopterCost * 0.05f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        cost = (int) (helicopterCost * 0.07f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        cost = (int) (helicopterCost * 0.16f);
                        break;
                    default:
                        cost = 0;
                        break;
                }
                break;
            case HelicopterUpgradeType.Rocket:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        cost = (int) (helicopterCost * 0.08f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        cost = (int) (helicopterCost * 0.11f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        cost = (int) (helicopterCost * 0.24f);
                        break;
                    default:
                        cost = 0;
                        break;
                }
                break;
            case HelicopterUpgradeType.AutoAimingRocket:
                switch (helicopterUpgradeLevel)
                {
                    case HelicopterUpgradeLevel.Level1:
                        cost = (int) (helicopterCost * 0.11f);
                        break;
                    case HelicopterUpgradeLevel.Level2:
                        cost = (int) (helicopterCost * 0.14f);
                        break;
                    case HelicopterUpgradeLevel.Level3:
                        cost = (int) (helicopterCost * 0.32f);
                        break;
                    default:
                        cost = 0;
                        break;
                }
                break;
            default:
                cost = 0;
                break;
        }

        var exchange = 100;
        // Only Level3 can be priced in gold. The silver price is divided by the top exchange rate
        // and rounded to whole gold instead of hundreds, so 47000 silver becomes 4.7 and then 5
        // gold.
        if (helicopterUpgradeLevel == HelicopterUpgradeLevel.Level3 && convertToGoldIfNeeded)
        {
            cost = cost / GoldSilverExchangeRateMax;
            exchange = 1;
        }

        // cost is a float, so the division keeps the fraction and the result is rounded to the
        // nearest multiple of exchange: 4700 silver stays 4700, while 2130 becomes 2100.
        return Mathf.RoundToInt(cost / exchange) * exchange;
    }

    /// <summary>
    /// Groups the absolute value in thousands with commas, zero-pads the inner groups, then puts
    /// the sign back. 1234567 gives "1,234,567", 5007 gives "5,007" and -42 gives "-42".
    /// </summary>
    public static string GetFormattedMoneyString(int money)
    {
        var isNegative = money < 0;
        money = Mathf.Abs(money);
        var u = money % 1000;
        var m = (money % 1000000) / 1000;
        var g = (money / 1000000);
        var result = String.Empty;
        var separator = ",";
        if (g != 0)
        {
            result = g + separator + m.ToString("D3") + separator + u.ToString("D3");
        }
        else if (m != 0)
        {
            result = m + separator + u.ToString("D3");
        }
        else
        {
            result = u.ToString();
        }

        if (isNegative)
        {
            result = result.Insert(0, "-");
        }

        return result;
    }

    public static string GetFormattedMoneyString(int money, bool isSilver)
    {
        var cost = GetFormattedMoneyString(money);
        if (isSilver)
        {
            // The localized currency name is lowercased and follows the number after a space.
            return cost + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Silver).ToLower();
        }

        return cost + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Gold).ToLower();
    }

    /// <summary>
    /// Splits seconds into total hours and leftover minutes; with onlyHours it returns just the
    /// total hours. For 90061 seconds that is 25 hours and 1 minute, so the result is "25:01". With
    /// drawDays it is "1:01:01", where the hours drop to the 1 hour left after whole days.
    /// </summary>
    public static string GetFormattedTimeHourMinutesString(int seconds, bool drawLetters = false, bool drawDays = false, bool onlyHours = false)
    {
        var minutes = seconds/60;
        var hours = minutes/60;
        var min = minutes%60;
        var h = hours%24;
        var days = hours/24;

        if (onlyHours)
        {
            return hours + (drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Hours) : String.Empty);
        }

        var separator = drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Hours) + " " : ":";
        var result = hours + separator + min.ToString("D2") + (drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Minutes) : String.Empty);

        if (!drawDays || days == 0)
        {
            return result;
        }

        // Вообще, чтобы было по феншую надо дни отделять от часов запятой. Понятно по какой причине это не сделано.
        return days + (drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Days) + " " : ":") + h.ToString("D2") + separator +
               min.ToString("D2") + (drawLetters ? LocalizationManager.ToLocalizedString(LocalizationKey.Minutes) : String.Empty);
    }

    public static int GoldToSilverExchange(int gold)
    {
        const float DeltaSilver = GoldSilverExchangeRateMax - GoldSilverExchangeRateMin;
        const float DeltaGold = 950f;

        // The rate per gold rises linearly from 5000 silver at 50 gold to 10000 at 1000 gold. For
        // 100 gold, k is about 5263, giving 526316 silver before the final cut to 526000.
        var k = DeltaSilver * gold / DeltaGold - (DeltaSilver * 50 / DeltaGold) + GoldSilverExchangeRateMin;
        var result = Mathf.RoundToInt(gold * k);

        // и округляем в меньшую сторону.
        return (result / 1000) * 1000;
    }

    public static bool IsEnoughMoneyToBuyHelicopter(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType)
    {
        // Helicopters priced in gold are checked against Gold and the others against Money, using
        // the same Cost value in both cases.
        var needGold = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).IsGold;
        if (needGold)
        {
            return Profile.Pilot.Gold >= HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).Cost;    
        }

        return Profile.Pilot.Money >= HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).Cost;
    }

    public static int SilverToGoldExchange(int silver)
    {
        // Integer division drops the remainder, so 25000 silver gives 2 gold and anything below
        // 10000 gives 0.
        var result = silver/GoldSilverExchangeRateMax;
        return result;
    }
}
