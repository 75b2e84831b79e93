using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;

/// <summary>
/// Health values for helicopter models; upgrade bonuses stack, so a level adds its own bonus plus
/// those of every lower level.
/// </summary>
public static class HitPointsHelper
{
    /// <summary>
    /// Zero doubles as "not yet computed", so the scan reruns on every call if all models sum to
    /// zero or less.
    /// </summary>
    private static int maxValue;

	/// <summary>
	/// Gets the maximum value.
	/// </summary>
	/// <value>
	/// The maximum value representing the maximum hit points for all helicopters and for all their upgrade levels.
	/// </value>
    public static int MaxValue
    {
        get
        {
            // Computed lazily once and cached; later changes to model data are not picked up.
            if (maxValue == 0)
            {
                foreach (
                    HelicopterModelType helicopterModelType in
                        Enum.GetValues(typeof (HelicopterModelType)))
                {
                    HelicopterModelTypeDataBase helicopterModelTypeData =
                        HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

                    // The top is base plus all three upgrade bonuses, e.g. 1000 + 100 + 150 + 200
                    // = 1450.
                    int value = helicopterModelTypeData.MaxHitPoints + helicopterModelTypeData.UpgradeHitPointsLevel1 +
                                helicopterModelTypeData.UpgradeHitPointsLevel2 +
                                helicopterModelTypeData.UpgradeHitPointsLevel3;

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
	/// Gets the additional value based on the helicopter model type and the
	/// upgrade level.
	/// </summary>
	/// <param name="helicopterModelType">Type of the helicopter model.</param>
	/// <param name="helicopterUpgradeLevel">The helicopter upgrade level.</param>
	/// <returns>
	/// Additional value based on the helicopter model type and the
	/// upgrade level.
	/// </returns>
    public static int GetAdditionalValueForHelicopterUpgradeLevel(
        HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int result;

        HelicopterModelTypeDataBase helicopterModelTypeData =
            HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
		
        // Bonuses are cumulative: Level2 returns Level1 + Level2, e.g. 100 + 150 = 250. Any other
        // level, including none, adds 0.
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                result = helicopterModelTypeData.UpgradeHitPointsLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                result = helicopterModelTypeData.UpgradeHitPointsLevel1 + helicopterModelTypeData.UpgradeHitPointsLevel2;
                break;
            case HelicopterUpgradeLevel.Level3:
                result = helicopterModelTypeData.UpgradeHitPointsLevel1 + helicopterModelTypeData.UpgradeHitPointsLevel2 +
                         helicopterModelTypeData.UpgradeHitPointsLevel3;
                break;
            default:
                result = 0;
                break;
        }

        return result;
    }

	/// <summary>
	/// Gets the hit points for helicopter model and helicopter upgrade level.
	/// </summary>
	/// <param name="helicopterModelType">Type of the helicopter model.</param>
	/// <param name="helicopterUpgradeLevel">The helicopter upgrade level.</param>
	/// <returns>
	/// The hit points
	/// </returns>
    public static int GetHitPointsForHelicopterModelAndHelicopterUpgradeLevelForStrength(
        HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        HelicopterModelTypeDataBase helicopterModelTypeData =
            HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        // Base hit points plus the cumulative bonus, e.g. 1000 + 250 = 1250 at Level2.
        return helicopterModelTypeData.MaxHitPoints +
               GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
    }
}
