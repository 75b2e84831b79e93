/*
 * Turns installed pilot upgrade bonuses into gameplay multipliers and rates. Each getter checks
 * UpgradeBonusHelper for one bonus and returns a boosted value or a neutral one. The bullet,
 * rocket and auto-rocket regeneration speeds have no bonus check and always return the same value.
 * Some getters return literals equal to the named constants instead of the constants themselves,
 * so changing a constant does not change those getters.
 */
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    internal static class HelicopterBoosts
    {
        private const float EnergyMultiplier = 2f;

        private const float ExperiencePercentage = 1.3f;

        private const float MoneyPercentage = 1.3f;

        /// <summary>
        /// Regeneration rate with the Repair bonus. RegenarationDefaultSpeed is the rate without
        /// it.
        /// </summary>
        private const float RegenarationSpeed = 4f;

        private const float RegenarationDefaultSpeed = 2f;

        private const float BulletRegenarationSpeed = 2f;

        private const float RocketRegenarationSpeed = 0.75f;

        private const float AutoRocketRegenarationSpeed = 0.075f;

        /// <summary>
        /// Damage factor applied to the player's own helicopter. With Shield installed,
        /// HelicopterInfo.SetDamage turns 100 damage into 70.
        /// </summary>
        private const float ShieldPercentage = 0.7f;

        /// <summary>
        /// Gesture bonus doubles energy; without it the factor is 1, so it has no effect.
        /// </summary>
        public static float GetEnergyMultiplier()
        {
            if (UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Gesture))
            {
                return 2f;
            }

            return 1f;
        }

        public static float GetExperiencePercentage()
        {
            if (UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp))
            {
                return 1.3f;
            }

            return 1f;
        }

        public static float GetMoneyPercentage()
        {
            if (UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver))
            {
                return 1.3f;
            }

            return 1f;
        }

        public static float GetRegenarationSpeed()
        {
            if (UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Repair))
            {
                return 4f;
            }

            return 2f;
        }

        /// <summary>
        /// Always 2, whatever bonuses are installed; the rocket and auto-rocket rates below are
        /// fixed as well.
        /// </summary>
        public static float GetBulletRegenarationSpeed()
        {
            return 2f;
        }

        public static float GetRocketRegenarationSpeed()
        {
            return RocketRegenarationSpeed;
        }

        public static float GetAutoRocketRegenarationSpeed()
        {
            return AutoRocketRegenarationSpeed;
        }

        public static float GetShieldPercentage()
        {
            if (UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Shield))
            {
                return ShieldPercentage;
            }

            return 1f;
        }
    }
}
