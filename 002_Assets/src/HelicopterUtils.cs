/*
 * Computes auto-aiming rocket and bullet damage for a helicopter model at an upgrade level. It
 * adds cumulative upgrade bonuses, read from HelicopterModelTypeDataFactory data, to the base
 * damage. It also caches the largest fully upgraded value across all models.
 * AutoAimingRocketHelper and BulletHelper follow the same pattern on different properties, and
 * each keeps its own cached maximum in a static field.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using UnityEngine;

public static class AutoAimingRocketHelper
{
    /// <summary>
    /// Cache for MaxValue. 0 means it has not been computed yet.
    /// </summary>
    private static int maxValue;

    public static int MaxValue
    {
        get
        {
            // 0 doubles as the not-computed marker. If every model's full damage sums to 0 or
            // less, the scan runs again on every read.
            if (maxValue == 0)
            {
                // Walks every HelicopterModelType member, including Rah66Shambi, so the factory is
                // asked for data on each one.
                foreach (Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType in
                    Enum.GetValues(typeof(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType)))
                {
                    var data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
                    // Full damage at the top upgrade, which is the base plus all three bonuses.
                    var currentValue = data.AutoAimingRocketDamage + data.UpgradeAutoAimingRocketDamageLevel1 +
                                       data.UpgradeAutoAimingRocketDamageLevel2 + data.UpgradeAutoAimingRocketDamageLevel3;

                    if (currentValue > maxValue)
                    {
                        maxValue = currentValue;
                    }
                }
            }

            return maxValue;
        }
    }

    public static int GetAdditionalValueForHelicopterUpgradeLevel(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int additionalValue;
        var data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                additionalValue = data.UpgradeAutoAimingRocketDamageLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                // Bonuses accumulate: Level2 adds the Level1 and Level2 bonuses, and Level3 adds
                // all three. With bonuses of 5, 10 and 15, Level2 gives 15 and Level3 gives 30.
                additionalValue = data.UpgradeAutoAimingRocketDamageLevel1 + data.UpgradeAutoAimingRocketDamageLevel2;
                break;
            case HelicopterUpgradeLevel.Level3:
                additionalValue = data.UpgradeAutoAimingRocketDamageLevel1 + data.UpgradeAutoAimingRocketDamageLevel2 + data.UpgradeAutoAimingRocketDamageLevel3;
                break;
            // Any other level value adds no bonus.
            default:
                additionalValue = 0;
                break;
        }

        return additionalValue;
    }

    public static int GetFullAutoAimingRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(
        Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        var data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        // The factory is called here and again inside GetAdditionalValueForHelicopterUpgradeLevel.
        // A base of 75 with a Level1 bonus of 5 gives 80 at Level1.
        return data.AutoAimingRocketDamage + GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
    }
}

/// <summary>
/// Same scheme as AutoAimingRocketHelper, applied to BulletDamage and its upgrade bonuses. The two
/// cached maxima are separate.
/// </summary>
public static class BulletHelper
{
    private static int maxValue;

    public static int MaxValue
    {
        get
        {
            // Same 0 sentinel as the rocket helper, with the same rescan when all sums are 0 or
            // less.
            if (maxValue == 0)
            {
                foreach (Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType in
                    Enum.GetValues(typeof(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType)))
                {
                    var data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
                    var currentValue = data.BulletDamage + data.UpgradeBulletDamageLevel1 + data.UpgradeBulletDamageLevel2 +
                                       data.UpgradeBulletDamageLevel3;

                    if (currentValue > maxValue)
                    {
                        maxValue = currentValue;
                    }
                }
            }

            return maxValue;
        }
    }

    public static int GetAdditionalValueForHelicopterUpgradeLevel(Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int additionalValue;
        var data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                additionalValue = data.UpgradeBulletDamageLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                // Cumulative, as with rockets: bonuses of 1, 2 and 3 give 3 at Level2 and 6 at
                // Level3.
                additionalValue = data.UpgradeBulletDamageLevel1 + data.UpgradeBulletDamageLevel2;
                break;
            case HelicopterUpgradeLevel.Level3:
                additionalValue = data.UpgradeBulletDamageLevel1 + data.UpgradeBulletDamageLevel2 + data.UpgradeBulletDamageLevel3;
                break;
            default:
                additionalValue = 0;
                break;
        }

        return additionalValue;
    }

    public static int GetFullBulletDamageForHelicopterModelAndHelicopterUpgradeLevel(
        Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType helicopterModelType,
        HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        var data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        // With a base of 7 and those bonuses, the result is 10 at Level2 and 7 at any level
        // outside Level1 to Level3.
        return data.BulletDamage + GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
    }
}
