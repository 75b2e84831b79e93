using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using UnityEngine;

/// <summary>
/// Speed values for helicopter models; upgrade bonuses stack across levels.
/// </summary>
public static class SpeedHelper
{
    /// <summary>
    /// Zero means not yet computed, so the scan repeats if every total is zero.
    /// </summary>
    private static int maxValue;

	/// <summary>
	/// Gets the maximum value.
	/// </summary>
	/// <value>
	/// The maximum value for velocity for all helicopters and for all upgrade levels.
	/// </value>
    public static int MaxValue
    {
        get
        {
            // Filled on first read and never refreshed.
            if (maxValue == 0)
            {
                foreach (
                    HelicopterModelType helicopterModelType in
                        Enum.GetValues(typeof (HelicopterModelType)))
                {
                    HelicopterModelTypeDataBase helicopterModelTypeData =
                        HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

                    // Top speed at full upgrade, e.g. 200 + 10 + 15 + 20 = 245.
                    int value = helicopterModelTypeData.MaxSpeed + helicopterModelTypeData.UpgradeSpeedLevel1 +
                                helicopterModelTypeData.UpgradeSpeedLevel2 + helicopterModelTypeData.UpgradeSpeedLevel3;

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
	/// The additional value based on helicopter model type and helicopter upgrade
	/// level for speed value.
	/// </returns>
    public static int GetAdditionalValueForHelicopterUpgradeLevel(
        HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int result;

        HelicopterModelTypeDataBase helicopterModelTypeData =
            HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        // Each level adds the bonuses of all lower levels; other values add 0.
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                result = helicopterModelTypeData.UpgradeSpeedLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                result = helicopterModelTypeData.UpgradeSpeedLevel1 + helicopterModelTypeData.UpgradeSpeedLevel2;
                break;
            case HelicopterUpgradeLevel.Level3:
                result = helicopterModelTypeData.UpgradeSpeedLevel1 + helicopterModelTypeData.UpgradeSpeedLevel2 +
                         helicopterModelTypeData.UpgradeSpeedLevel3;
                break;
            default:
                result = 0;
                break;
        }

        return result;
    }

	/// <summary>
	/// Gets the speed for helicopter model and helicopter upgrade level for speed.
	/// </summary>
	/// <param name="helicopterModelType">Type of the helicopter model.</param>
	/// <param name="helicopterUpgradeLevel">The helicopter upgrade level.</param>
	/// <returns>
	/// The speed of the helicopter model.
	/// </returns>
    public static int GetSpeedForHelicopterModelAndHelicopterUpgradeLevelForSpeed(
        HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        HelicopterModelTypeDataBase helicopterModelTypeData =
            HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        // Base speed plus the cumulative upgrade bonus, e.g. 200 + 25 = 225 at Level2.
        return helicopterModelTypeData.MaxSpeed +
               GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
    }
}
