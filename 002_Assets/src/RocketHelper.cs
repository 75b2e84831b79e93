using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;

/// <summary>
/// Rocket damage values for helicopter models; upgrade bonuses stack across levels the same way as
/// for health and speed.
/// </summary>
public static class RocketHelper
{
    /// <summary>
    /// Zero marks the cache as empty, so a true maximum of zero would be recomputed on each read.
    /// </summary>
    private static int maxValue;

	/// <summary>
	/// Gets the maximum value.
	/// </summary>
	/// <value>
	/// The maximum value for rocket maximum damage for all helicopters and their
	/// upgrade levels.
	/// </value>
    public static int MaxValue
    {
        get
        {
            // The scan runs once over every enum value; the result is cached for the rest of the
            // process.
            if (maxValue == 0)
            {
                foreach (
                    HelicopterModelType helicopterModelType in
                        Enum.GetValues(typeof (HelicopterModelType)))
                {
                    HelicopterModelTypeDataBase helicopterModelTypeData =
                        HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

                    // Full damage at the last upgrade level, e.g. 50 + 5 + 10 + 15 = 80.
                    int value = helicopterModelTypeData.RocketDamage + helicopterModelTypeData.UpgradeRocketDamageLevel1 +
                                helicopterModelTypeData.UpgradeRocketDamageLevel2 +
                                helicopterModelTypeData.UpgradeRocketDamageLevel3;

                    if (value > maxValue)
                    {
                        maxValue = value;
                    }
                }
            }

            return maxValue;
        }
    }

	/// <summary>
	/// Gets the additional value for helicopter upgrade level.
	/// </summary>
	/// <param name="helicopterModelType">Type of the helicopter model.</param>
	/// <param name="helicopterUpgradeLevel">The helicopter upgrade level.</param>
	/// <returns>
	/// The additional value based on helicopter upgrade level.
	/// </returns>
    public static int GetAdditionalValueForHelicopterUpgradeLevel(
        HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int result;

        HelicopterModelTypeDataBase helicopterModelTypeData =
            HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        // Each level includes all lower bonuses, e.g. Level3 with 5, 10 and 15 returns 30; unknown
        // levels add nothing.
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                result = helicopterModelTypeData.UpgradeRocketDamageLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                result = helicopterModelTypeData.UpgradeRocketDamageLevel1 +
                         helicopterModelTypeData.UpgradeRocketDamageLevel2;
                break;
            case HelicopterUpgradeLevel.Level3:
                result = helicopterModelTypeData.UpgradeRocketDamageLevel1 +
                         helicopterModelTypeData.UpgradeRocketDamageLevel2 +
                         helicopterModelTypeData.UpgradeRocketDamageLevel3;
                break;
            default:
                result = 0;
                break;
        }

        return result;
    }

	/// <summary>
	/// Gets the full rocket damage for helicopter model and helicopter upgrade level.
	/// </summary>
	/// <param name="helicopterModelType">Type of the helicopter model.</param>
	/// <param name="helicopterUpgradeLevel">The helicopter upgrade level.</param>
	/// <returns>
	/// The full rocket damage for helicopter model type and upgrade level.
	/// </returns>
    public static int GetFullRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(
        HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        HelicopterModelTypeDataBase helicopterModelTypeData =
            HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        // Base rocket damage plus the cumulative upgrade bonus for the given level.
        return helicopterModelTypeData.RocketDamage +
               GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
    }
}
