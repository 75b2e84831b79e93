/*
 * Handles the current pilot's helicopter upgrades, all read from and written to Profile.Pilot:
 * checking funds, buying, selling, finding the current level and turning a level into stat values,
 * names and menu textures. Level3 is paid in gold and lower levels in money, the same rule in
 * BuyUpgrade and IsEnoughMoneyToBuyUpgrade. A stat's value is the model's base value from its type
 * data plus a per-level addition from the helper for that upgrade type. The current level of a
 * type is the last matching entry in the helicopter's upgrade list, which is what lets BuyUpgrade
 * add entries without removing older ones.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;

public static class UpgradeHelper
{
    /// <summary>
    /// Returns false and changes nothing when funds are short. The cost is computed with the same
    /// arguments IsEnoughMoneyToBuyUpgrade uses, so the amount checked is the amount deducted.
    /// </summary>
    public static bool BuyUpgrade(HelicopterUpgradeType helicopterUpgradeType
        , HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        var hasBuyedUpgrade = false;
        var upgradeCost = MoneyHelper.GetCostOfUpgrade(Profile.Pilot.Helicopter.HelicopterModelType
            , helicopterUpgradeType
            , helicopterUpgradeLevel
            , true);

        // Level3 is the only level bought with gold.
        var isUpgradeForGold = helicopterUpgradeLevel == HelicopterUpgradeLevel.Level3;

        if (IsEnoughMoneyToBuyUpgrade(helicopterUpgradeType, helicopterUpgradeLevel))
        {
            hasBuyedUpgrade = true;

            if (isUpgradeForGold)
            {
                // Purchases are logged under separate event names for gold and silver.
                StoreKitBinding.LogEvent("BuyUpgradeForGold");
                Profile.Pilot.Gold -= upgradeCost;
            }
            else
            {
                StoreKitBinding.LogEvent("BuyUpgradeForSilver");
                Profile.Pilot.Money -= upgradeCost;
            }

            // Adds a new entry rather than editing the existing one for this type; GetUpgradeLevel
            // and Upgrade both take the last matching entry they enumerate.
            Profile.Pilot.Helicopter.Upgrades.Add(new UpgradeData(helicopterUpgradeType, helicopterUpgradeLevel));

            // Persists the deducted funds and the new entry together, only on the success path.
            Profile.SynchronizeWithPlayerPrefs();
        }

        return hasBuyedUpgrade;
    }

    public static string GetNameForUpgradeType(HelicopterUpgradeType helicopterUpgradeType)
    {
        string result;
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
                // Speed is labelled with the Control string here and in
                // GetNameForUpgradeTypeParameter.
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Control);
                break;
            case HelicopterUpgradeType.Strength:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Strength);
                break;
            case HelicopterUpgradeType.Bullet:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Bullet);
                break;
            case HelicopterUpgradeType.Rocket:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Rocket);
                break;
            case HelicopterUpgradeType.AutoAimingRocket:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.AutoLock);
                break;
            // Any type not listed throws ArgumentException; the other switches over upgrade types
            // and levels in this class do the same.
            default:
                throw new System.ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeType);
        }

        return result;
    }

    public static string GetNameForUpgradeTypeParameter(HelicopterUpgradeType helicopterUpgradeType)
    {
        string result;
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Control);
                break;
            case HelicopterUpgradeType.Strength:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.Strength);
                break;
            case HelicopterUpgradeType.Bullet:
                // Unlike GetNameForUpgradeType, the weapon types get damage labels here.
                result = LocalizationManager.ToLocalizedString(LocalizationKey.BulletDamage);
                break;
            case HelicopterUpgradeType.Rocket:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.RocketDamage);
                break;
            case HelicopterUpgradeType.AutoAimingRocket:
                result = LocalizationManager.ToLocalizedString(LocalizationKey.AutoLockDamage);
                break;
            default:
                throw new System.ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeType);
        }

        return result;
    }

    /// <summary>
    /// Used by GetParameterAdditionlaValue to find the level after the one owned.
    /// </summary>
    public static HelicopterUpgradeLevel GetNextUpgradeLevel(HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        HelicopterUpgradeLevel result;
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.WithoutUpgrade:
                result = HelicopterUpgradeLevel.Level1;
                break;
            case HelicopterUpgradeLevel.Level1:
                result = HelicopterUpgradeLevel.Level2;
                break;
            case HelicopterUpgradeLevel.Level2:
                result = HelicopterUpgradeLevel.Level3;
                break;
            // Level3 wraps back to WithoutUpgrade instead of throwing.
            case HelicopterUpgradeLevel.Level3:
                result = HelicopterUpgradeLevel.WithoutUpgrade;
                break;
            default:
                throw new System.ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeLevel);
        }

        return result;
    }

    /// <summary>
    /// Star count equals the level's position: 0 for WithoutUpgrade up to 3 for Level3.
    /// </summary>
    public static int GetNumberOfStarsForUpgradeLevel(HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int result;
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.WithoutUpgrade:
                result = 0;
                break;
            case HelicopterUpgradeLevel.Level1:
                result = 1;
                break;
            case HelicopterUpgradeLevel.Level2:
                result = 2;
                break;
            case HelicopterUpgradeLevel.Level3:
                result = 3;
                break;
            default:
                throw new System.ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeLevel);
        }

        return result;
    }

    /// <summary>
    /// Returns only the bonus a level adds on top of the model's base value, delegating to the
    /// helper for the upgrade type with the same model and level.
    /// </summary>
    public static int GetParameterAdditionalValue(HelicopterModelType helicopterModelType
        , HelicopterUpgradeType helicopterUpgradeType
        , HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int additionaValue;
        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
                additionaValue = SpeedHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType
                    , helicopterUpgradeLevel);
                break;
            case HelicopterUpgradeType.Strength:
                additionaValue = HitPointsHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType
                    , helicopterUpgradeLevel);
                break;
            case HelicopterUpgradeType.Bullet:
                additionaValue = BulletHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType
                    , helicopterUpgradeLevel);
                break;
            case HelicopterUpgradeType.Rocket:
                additionaValue = RocketHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType
                    , helicopterUpgradeLevel);
                break;
            case HelicopterUpgradeType.AutoAimingRocket:
                additionaValue = AutoAimingRocketHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType
                    , helicopterUpgradeLevel);
                break;
            default:
                throw new System.ArgumentException("HelicopterUpgradeType is not supported: " + helicopterUpgradeType);
        }

        return additionaValue;
    }

    /// <summary>
    /// Gives the gain from buying the next level of this type on the current helicopter: the next
    /// level's addition minus the current one's. At Level3 the next level wraps to WithoutUpgrade,
    /// so the result is WithoutUpgrade's addition minus Level3's.
    /// </summary>
    public static int GetParameterAdditionlaValue(HelicopterUpgradeType helicopterUpgradeType)
    {
        // The model comes from Profile.Pilot.HelicopterModelType, while BuyUpgrade and
        // IsEnoughMoneyToBuyUpgrade price by Profile.Pilot.Helicopter.HelicopterModelType.
        var helicopterModelType = Profile.Pilot.HelicopterModelType;
        var currentHelicopterUpgradeLevel = GetUpgradeLevel(helicopterUpgradeType);
        var nextUpgradeLevel = GetNextUpgradeLevel(currentHelicopterUpgradeLevel);
        var nextLevelValue = GetParameterAdditionalValue(helicopterModelType, helicopterUpgradeType, nextUpgradeLevel);
        var currentLevelValue = GetParameterAdditionalValue(helicopterModelType, helicopterUpgradeType, currentHelicopterUpgradeLevel);

        return nextLevelValue - currentLevelValue;
    }

    /// <summary>
    /// Reads the unupgraded stat for a model from its type data; Speed maps to MaxSpeed and
    /// Strength to MaxHitPoints.
    /// </summary>
    public static int GetParameterInitialValue(HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType)
    {
        var helicopterModelTypeData = Assets.Resources.Objects.Helicopters.Scripts.Info.HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        int value;

        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
                value = helicopterModelTypeData.MaxSpeed;
                break;
            case HelicopterUpgradeType.Strength:
                value = helicopterModelTypeData.MaxHitPoints;
                break;
            case HelicopterUpgradeType.Bullet:
                value = helicopterModelTypeData.BulletDamage;
                break;
            case HelicopterUpgradeType.Rocket:
                value = helicopterModelTypeData.RocketDamage;
                break;
            case HelicopterUpgradeType.AutoAimingRocket:
                value = helicopterModelTypeData.AutoAimingRocketDamage;
                break;
            default:
                throw new System.ArgumentException("HelicopterUpgradeType is not supported: " + helicopterUpgradeType);
        }

        return value;
    }

    /// <summary>
    /// The cap comes from the per-type helper alone and does not depend on the helicopter model.
    /// </summary>
    public static int GetParameterMaxValue(HelicopterUpgradeType helicopterUpgradeType)
    {
        int maxValue;

        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
                maxValue = SpeedHelper.MaxValue;
                break;
            case HelicopterUpgradeType.Strength:
                maxValue = HitPointsHelper.MaxValue;
                break;
            case HelicopterUpgradeType.Bullet:
                maxValue = BulletHelper.MaxValue;
                break;
            case HelicopterUpgradeType.Rocket:
                maxValue = RocketHelper.MaxValue;
                break;
            case HelicopterUpgradeType.AutoAimingRocket:
                maxValue = AutoAimingRocketHelper.MaxValue;
                break;
            default:
                throw new System.ArgumentException("HelicopterUpgradeType is not supported: " + helicopterUpgradeType);
        }

        return maxValue;
    }

    /// <summary>
    /// Base value plus level bonus; for example a base of 100 with a level bonus of 20 gives 120.
    /// </summary>
    public static int GetParameterValue(HelicopterModelType helicopterModelType
        , HelicopterUpgradeType helicopterUpgradeType
        , HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        return GetParameterInitialValue(helicopterModelType, helicopterUpgradeType)
            + GetParameterAdditionalValue(helicopterModelType, helicopterUpgradeType, helicopterUpgradeLevel);
    }

    /// <summary>
    /// Same sum as GetParameterValue, using the pilot's current model and the level currently owned
    /// for this type.
    /// </summary>
    public static int GetParameterValueForCurrentHelicopter(HelicopterUpgradeType helicopterUpgradeType)
    {
        var helicopterModelType = Profile.Pilot.HelicopterModelType;
        var helicopterUpgradeLevel = GetUpgradeLevel(helicopterUpgradeType);
        return GetParameterInitialValue(helicopterModelType, helicopterUpgradeType)
            + GetParameterAdditionalValue(helicopterModelType, helicopterUpgradeType, helicopterUpgradeLevel);
    }

    /// <summary>
    /// Keys are resource paths looked up in GuiMenuManager.Instance.MainMenuTextures.
    /// </summary>
    public static Texture GetTextureForUpgradeType(HelicopterUpgradeType helicopterUpgradeType)
    {
        Texture result;

        switch (helicopterUpgradeType)
        {
            case HelicopterUpgradeType.Speed:
                result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeControl"];
                break;
            case HelicopterUpgradeType.Strength:
                result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeArmor"];
                break;
            case HelicopterUpgradeType.Bullet:
                result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeGun"];
                break;
            case HelicopterUpgradeType.Rocket:
                result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeRocket"];
                break;
            case HelicopterUpgradeType.AutoAimingRocket:
                result = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeAutoLock"];
                break;
            default:
                throw new System.ArgumentException("helicopter upgrade is not supported: " + helicopterUpgradeType);
        }

        return result;
    }

    /// <summary>
    /// WithoutUpgrade when the helicopter has no entry for this type; when there are several, the
    /// last one enumerated wins because the loop never stops early.
    /// </summary>
    public static HelicopterUpgradeLevel GetUpgradeLevel(HelicopterUpgradeType helicopterUpgradeType)
    {
        var helicopterUpgradeLevel = HelicopterUpgradeLevel.WithoutUpgrade;

        foreach (var upgradeData in Profile.Pilot.Helicopter.Upgrades)
        {
            if (upgradeData.UpgradeType == helicopterUpgradeType)
            {
                helicopterUpgradeLevel = upgradeData.UpgradeLevel;
            }
        }
        
        return helicopterUpgradeLevel;
    }

    /// <summary>
    /// Checks money for levels below Level3 and gold for Level3; the two tests are exclusive, so
    /// only the matching currency counts. For example, with a cost of 500, money 600 and gold 0,
    /// Level2 returns true but Level3 returns false.
    /// </summary>
    public static bool IsEnoughMoneyToBuyUpgrade(HelicopterUpgradeType helicopterUpgradeType
        , HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        var hasEnoughMoney = false;
        var upgradeCost = MoneyHelper.GetCostOfUpgrade(Profile.Pilot.Helicopter.HelicopterModelType
            , helicopterUpgradeType
            , helicopterUpgradeLevel
            , true);

        var isUpgradeForGold = helicopterUpgradeLevel == HelicopterUpgradeLevel.Level3;

        if (Profile.Pilot.Money >= upgradeCost && !isUpgradeForGold)
        {
            hasEnoughMoney = true;
        }

        if (Profile.Pilot.Gold >= upgradeCost && isUpgradeForGold)
        {
            hasEnoughMoney = true;
        }

        return hasEnoughMoney;
    }


    /// <summary>
    /// Walks every upgrade type and every level value. The owned level is re-read on each inner
    /// pass, so a sale made at one level changes which later levels still pass the &gt;= test.
    /// WithoutUpgrade also passes the test, but the sell method ignores it.
    /// </summary>
    public static void SellAllUpgrades()
    {
        foreach (HelicopterUpgradeType helicopterUpgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
        {
            foreach (HelicopterUpgradeLevel upgradeLevel in Enum.GetValues(typeof(HelicopterUpgradeLevel)))
            {
                if (GetUpgradeLevel(helicopterUpgradeType) >= upgradeLevel)
                {
                    SellHelicopterUpgradeForCurrentPilot(upgradeLevel, helicopterUpgradeType);
                }
            }
        }
    }

    /// <summary>
    /// Returns false and does nothing for WithoutUpgrade. Otherwise it refunds part of the cost of
    /// all owned upgrades of this type and sets that type's level to one below the level passed in,
    /// not one below the owned level.
    /// </summary>
    public static bool SellHelicopterUpgradeForCurrentPilot(HelicopterUpgradeLevel currentHelicopterUpgradeLevel
        , HelicopterUpgradeType helicopterUpgradeType)
    {
        var hasSellUpgrade = false;

        if (currentHelicopterUpgradeLevel != HelicopterUpgradeLevel.WithoutUpgrade)
        {
            // Read before the level changes, so the refund covers everything owned of this type at
            // this moment.
            var currentCost = MoneyHelper.GetCostOfAllUpgradesForCurrentPilotForUpgradeType(helicopterUpgradeType);

            hasSellUpgrade = true;

            // Paid in money; the cast truncates toward zero, so a cost of 333 at a percentage of
            // 0.5 gives 166.5, paid as 166.
            Profile.Pilot.Money += (int)(currentCost * MoneyHelper.MoneyBackPercentage);

            // Enum arithmetic: subtracts one from the level's underlying value.
            Upgrade(helicopterUpgradeType).UpgradeLevel = currentHelicopterUpgradeLevel - 1;
        }

        return hasSellUpgrade;
    }

    /// <summary>
    /// Returns the last entry of this type, or null when the helicopter has none.
    /// </summary>
    private static UpgradeData Upgrade(HelicopterUpgradeType helicopterUpgradeType)
    {
        UpgradeData result = null;

        foreach (var data in Profile.Pilot.Helicopter.Upgrades)
        {
            if (data.UpgradeType == helicopterUpgradeType)
            {
                result = data;
            }
        }

        return result;
    }
}
