/*
 * Builds HelicopterInfo objects and picks helicopter models for bots and for the current pilot.
 * Bot stats are the model's base data plus a random bonus, scaled by difficulty, up to the Level3
 * upgrade addition. Pilot stats come from the profile's upgrade levels through the per-stat
 * helpers, with hit points and speed scaled by the helicopter's wear. Bot model choice maps the
 * tens digit of the difficulty to a model list, Russian or not.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using UnityEngine;
namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    public static class HelicopterInfoHelper
    {
        public static HelicopterInfo GetHelicopterInfoForBot(Helicopter helicopter, int difficultnessInPercentage)
        {
            HelicopterModelType helicopterModelType = helicopter.Model.Type;
            HelicopterModelTypeDataBase helicopterModelTypeData =
                HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
            // Random.Range with int bounds excludes the upper bound, so the +1 makes the scaled
            // bonus reachable. With a Level3 addition of 20 and difficulty 50, 20 * 50 / 100 = 10,
            // so the bonus is 0..10. Multiplying before dividing keeps integer precision.
            int maxHitPoints = helicopterModelTypeData.MaxHitPoints
                               +
                               Random.Range(0,
                                   HitPointsHelper.GetAdditionalValueForHelicopterUpgradeLevel(
                                       helicopterModelType,
                                       HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
            int maxSpeed = helicopterModelTypeData.MaxSpeed
                           +
                           Random.Range(0,
                               SpeedHelper.GetAdditionalValueForHelicopterUpgradeLevel(
                                   helicopterModelType,
                                   HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
            int bulletDamage = helicopterModelTypeData.BulletDamage
                               +
                               Random.Range(0,
                                   BulletHelper.GetAdditionalValueForHelicopterUpgradeLevel(
                                       helicopterModelType,
                                       HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
            int rocketDamage = helicopterModelTypeData.RocketDamage
                               +
                               Random.Range(0,
                                   RocketHelper.GetAdditionalValueForHelicopterUpgradeLevel(
                                       helicopterModelType,
                                       HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
            // Auto-aiming damage and the three ammo capacities get no random bonus for bots.
            int autoAimingRocketDamage = helicopterModelTypeData.AutoAimingRocketDamage;
            HelicopterInfo helicopterInfo = new HelicopterInfo(
                helicopter,
                helicopterModelType,
                maxHitPoints,
                maxSpeed,
                bulletDamage,
                rocketDamage,
                autoAimingRocketDamage,
                helicopterModelTypeData.MaxBulletCount,
                helicopterModelTypeData.MaxRocketCount,
                helicopterModelTypeData.MaxAutoAimingRocketCount);
            return helicopterInfo;
        }

        public static HelicopterInfo GetHelicopterInfoForCurrentPilot(Helicopter helicopter)
        {
            HelicopterModelType helicopterModelType = helicopter.Model.Type;
            HelicopterModelTypeDataBase helicopterModelTypeData =
                HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
            // Each stat uses its own upgrade level, read from UpgradeHelper.
            HelicopterUpgradeLevel bulletUpgradeLevel = UpgradeHelper.GetUpgradeLevel(
                HelicopterUpgradeType.Bullet);
            HelicopterUpgradeLevel rocketUpgradeLevel = UpgradeHelper.GetUpgradeLevel(
                HelicopterUpgradeType.Rocket);
            HelicopterUpgradeLevel autoAimingRocketUpgradeLevel = UpgradeHelper.GetUpgradeLevel(
                HelicopterUpgradeType.AutoAimingRocket);
            HelicopterUpgradeLevel hitPointsUpgradeLevel = UpgradeHelper.GetUpgradeLevel(
                HelicopterUpgradeType.Strength);
            HelicopterUpgradeLevel speedUpgradeLevel = UpgradeHelper.GetUpgradeLevel(
                HelicopterUpgradeType.Speed);

            int hitPoints = HitPointsHelper.GetHitPointsForHelicopterModelAndHelicopterUpgradeLevelForStrength(
                helicopterModelType,
                hitPointsUpgradeLevel);

            int speed = SpeedHelper.GetSpeedForHelicopterModelAndHelicopterUpgradeLevelForSpeed(
                helicopterModelType,
                speedUpgradeLevel);

            int bulletDamage = BulletHelper.GetFullBulletDamageForHelicopterModelAndHelicopterUpgradeLevel(
                helicopterModelType,
                bulletUpgradeLevel);

            int rocketDamage = RocketHelper.GetFullRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(
                helicopterModelType,
                rocketUpgradeLevel);

            int autoAimingRocketDamage =
                AutoAimingRocketHelper
                    .GetFullAutoAimingRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(
                        helicopterModelType,
                        autoAimingRocketUpgradeLevel);
            // Wear scales only hit points and speed, with ceiling rounding: 290 * 0.95 = 275.5
            // becomes 276. Damage values are not worn.
            float wear = Profile.Pilot.Helicopter.Wear;
            HelicopterInfo helicopterInfo = new HelicopterInfo(
                helicopter,
                helicopterModelType,
                Mathf.CeilToInt(hitPoints * wear),
                Mathf.CeilToInt(speed * wear),
                bulletDamage,
                rocketDamage,
                autoAimingRocketDamage,
                helicopterModelTypeData.MaxBulletCount,
                helicopterModelTypeData.MaxRocketCount,
                helicopterModelTypeData.MaxAutoAimingRocketCount);
            return helicopterInfo;
        }

        /// <summary>
        /// Picks a model from the tens digit of the difficulty. Any tens digit without its own case
        /// falls through to the strongest model, such as values of 100 or more. Low values get the
        /// weakest model.
        /// </summary>
        public static HelicopterModelType GetHelicopterModelForBot(
            int difficultnessInPercentage,
            bool isBotRussian)
        {
            HelicopterModelType result;
            if (isBotRussian)
            {
                // Integer division truncates toward zero: 59 gives 5 (Mi24) and 65 gives 6. A
                // value from -9 to -1 also gives 0, while -10 or lower gives a negative quotient
                // that reaches the default case.
                switch (difficultnessInPercentage / 10)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        result = HelicopterModelType.Mi24;
                        break;
                    case 6:
                        result = HelicopterModelType.Ka52;
                        break;
                    case 7:
                        result = HelicopterModelType.Ka52;
                        break;
                    case 8:
                        result = HelicopterModelType.Ka58;
                        break;
                    case 9:
                        result = HelicopterModelType.Ka58;
                        break;
                    default:
                        result = HelicopterModelType.Ka58;
                        break;
                }
            }
            else
            {
                // Non-Russian bots: 0-49 Uh1, 50-59 As332, 60-69 Ah64, 70-79 Pah2, and 80 or more
                // Rah66.
                switch (difficultnessInPercentage / 10)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        result = HelicopterModelType.Uh1;
                        break;
                    case 5:
                        result = HelicopterModelType.As332;
                        break;
                    case 6:
                        result = HelicopterModelType.Ah64;
                        break;
                    case 7:
                        result = HelicopterModelType.Pah2;
                        break;
                    case 8:
                        result = HelicopterModelType.Rah66;
                        break;
                    case 9:
                        result = HelicopterModelType.Rah66;
                        break;
                    default:
                        result = HelicopterModelType.Rah66;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the Russian model list when no side is given.
        /// </summary>
        public static HelicopterModelType GetHelicopterModelForBot(int difficultnessInPercentage)
        {
            return GetHelicopterModelForBot(difficultnessInPercentage, true);
        }

        /// <summary>
        /// Returns the model stored in the pilot's profile, without any difficulty logic.
        /// </summary>
        public static HelicopterModelType GetHelicopterModelForCurrentPilot()
        {
            return Profile.Pilot.HelicopterModelType;
        }
    }
}
