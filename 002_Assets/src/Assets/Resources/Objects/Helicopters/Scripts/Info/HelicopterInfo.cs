/*
 * Holds one helicopter's live combat state: health, ammo, energy and the upgrade-adjusted limits
 * they are clamped to. The constructor stores limits first, then fills health and ammo to those
 * limits and pushes them to the GUI. Ammo setters clamp each count and update GuiManager only for
 * the player's own helicopter. The *Update accumulators turn fractional regeneration into whole
 * rounds. The HitPoints setter drives the low-health display and sound for a local human pilot and
 * queues a respawn for any local helicopter that reaches zero. Values are kept in
 * SecureInt32/SecureSingle wrappers and accessed through .Value.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using UnityEngine;
using UnityUtils.Secure;
namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    public class HelicopterInfo
    {
        /// <summary>
        /// Fixed values for every helicopter, unlike the per-instance limits below.
        /// </summary>
        public const float AutoAimingRocketSpeed = 300f;
        public const float BulletSpeed = 2000f;
        public const float LowHealthLevel = 11f;
        public const float MaxAutoAimingRocketsFrequency = 2f;
        public const float MaxBulletsFrequency = 0.05f;
        public const float MaxHeight = 1500f;
        public const float MaxRocketsFrequency = 0.15f;
        public const float RocketSpeed = 1000f;
        /// <summary>
        /// Backing stores for the limits and counts. They start at 0 until the constructor assigns
        /// them.
        /// </summary>
        private readonly SecureInt32 autoAimingRocketDamage = new SecureInt32(0);
        private readonly SecureInt32 autoAimingRockets = new SecureInt32(0);
        private readonly SecureInt32 bulletDamage = new SecureInt32(0);
        private readonly SecureInt32 bullets = new SecureInt32(0);
        private readonly Helicopter helicopter;
        private readonly HelicopterModelType helicopterModelType;
        private readonly SecureSingle hitPoints = new SecureSingle(0);
        private readonly SecureSingle maxEnergy = new SecureSingle(0);
        private readonly SecureInt32 maxSpeed = new SecureInt32(0);
        private readonly SecureInt32 rocketDamage = new SecureInt32(0);
        private readonly SecureInt32 rockets = new SecureInt32(0);
        /// <summary>
        /// Limits are public readonly fields, so the objects cannot be replaced; their .Value could
        /// still be set from outside.
        /// </summary>
        public readonly SecureInt32 MaxAutoAimingRocketsCount = new SecureInt32(0);
        public readonly SecureInt32 MaxBulletsCount = new SecureInt32(0);
        public readonly SecureSingle MaxHitPoints = new SecureSingle(0);
        public readonly SecureInt32 MaxRocketsCount = new SecureInt32(0);
        /// <summary>
        /// Fractional regeneration progress toward the next whole round, one value per weapon type.
        /// </summary>
        private float autoAimingRocketsUpdate;
        private float bulletsUpdate;
        /// <summary>
        /// Plain float that is not wrapped. It is clamped to 0..MaxEnergy by the Energy setter.
        /// </summary>
        private float energy;
        private float rocketsUpdate;

        public HelicopterInfo(
            Helicopter helicopter,
            HelicopterModelType helicopterModelType,
            int maxHitPoints,
            int maxSpeed,
            int bulletDamage,
            int rocketDamage,
            int autoAimingRocketDamage,
            int maxBulletCount,
            int maxRocketCount,
            int maxAutoAimingRocketCount)
        {
            this.helicopter = helicopter;
            this.helicopterModelType = helicopterModelType;
            MaxHitPoints.Value = maxHitPoints;
            MaxSpeed = maxSpeed;
            BulletDamage = bulletDamage;
            RocketDamage = rocketDamage;
            AutoAimingRocketDamage = autoAimingRocketDamage;
            MaxBulletsCount.Value = maxBulletCount;
            MaxRocketsCount.Value = maxRocketCount;
            MaxAutoAimingRocketsCount.Value = maxAutoAimingRocketCount;
            // MaxEnergy comes from the model data and not from the parameters. It must be set
            // before Energy, because the Energy setter clamps to it; otherwise full energy would
            // clamp to 0.
            HelicopterModelTypeDataBase helicopterModelTypeData =
                HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(this.helicopterModelType);
            MaxEnergy = helicopterModelTypeData.MaxEnergy;
            Energy = MaxEnergy;
            // Must run after the maxima are stored, because each setter clamps to its maximum.
            // With a maximum still at 0, the refill would stay at 0.
            ResetHealthAndWeapon();
            UpdateGui();
        }

        public int AutoAimingRocketDamage
        {
            get
            {
                return autoAimingRocketDamage.Value;
            }

            private set
            {
                autoAimingRocketDamage.Value = value;
            }
        }

        public int AutoAimingRockets
        {
            get
            {
                return autoAimingRockets.Value;
            }

            set
            {
                // Skips the work when the count is unchanged. Otherwise it clamps to 0..max, so
                // overflow from regeneration is dropped.
                if (AutoAimingRockets != value)
                {
                    value = Mathf.Clamp(value, 0, MaxAutoAimingRocketsCount.Value);
                    if (helicopter.IsMine)
                    {
                        GuiManager.Instance.AutoAimingRocketsCount = value;
                    }

                    autoAimingRockets.Value = value;
                }
            }
        }

        public float AutoAimingRocketsUpdate
        {
            get
            {
                return autoAimingRocketsUpdate;
            }

            set
            {
                // At full capacity, progress is discarded instead of being banked.
                if (AutoAimingRockets == MaxAutoAimingRocketsCount.Value)
                {
                    autoAimingRocketsUpdate = 0f;
                }
                else
                {
                    autoAimingRocketsUpdate = value;
                    // Whole rounds are moved into the count once progress passes 1, keeping the
                    // fraction: 2.4 adds 2 and leaves 0.4. Bullets use a threshold of 20 and
                    // rockets 5, so those rounds are added in batches.
                    if (autoAimingRocketsUpdate > 1f)
                    {
                        AutoAimingRockets += Mathf.FloorToInt(autoAimingRocketsUpdate);
                        autoAimingRocketsUpdate -= Mathf.Floor(autoAimingRocketsUpdate);
                    }
                }
            }
        }

        public int BulletDamage
        {
            get
            {
                return bulletDamage.Value;
            }

            private set
            {
                bulletDamage.Value = value;
            }
        }

        public int Bullets
        {
            get
            {
                return bullets.Value;
            }

            set
            {
                if (Bullets != value)
                {
                    value = Mathf.Clamp(value, 0, MaxBulletsCount.Value);
                    if (helicopter.IsMine)
                    {
                        GuiManager.Instance.BulletsCount = value;
                    }

                    bullets.Value = value;
                }
            }
        }

        public float BulletsUpdate
        {
            get
            {
                return bulletsUpdate;
            }

            set
            {
                if (Bullets == MaxBulletsCount.Value)
                {
                    bulletsUpdate = 0f;
                }
                else
                {
                    bulletsUpdate = value;
                    if (bulletsUpdate > 20f)
                    {
                        Bullets += Mathf.FloorToInt(bulletsUpdate);
                        bulletsUpdate -= Mathf.Floor(bulletsUpdate);
                    }
                }
            }
        }

        public float Energy
        {
            get
            {
                return energy;
            }

            set
            {
                // Out-of-range values are clamped and not rejected: -3 becomes 0.
                energy = Mathf.Clamp(value, 0f, MaxEnergy);
            }
        }

        public float HitPoints
        {
            get
            {
                float value = hitPoints.Value;
                // Values below 0.5 count as destroyed and read as 0.
                return value < 0.5 ? 0f : value;
            }

            set
            {
                // Changes of 0.1 or less are ignored, so tiny damage ticks do not trigger GUI or
                // audio updates. This also means a maximum of 0 leaves health at its initial 0.
                if (Math.Abs(hitPoints.Value - value) > 0.1)
                {
                    if (value < 0.5)
                    {
                        value = 0f;
                    }

                    hitPoints.Value = Mathf.Clamp(value, 0f, MaxHitPoints.Value);
                    // Only a local helicopter drives GUI, audio and respawn. Of those, only non-AI
                    // ones drive the GUI and audio.
                    if (helicopter.IsLocal)
                    {
                        if (!helicopter.IsAi)
                        {
                            // The displayed health rounds half up: 30.5 shows as 31.
                            GuiManager.Instance.Health = (int)(HitPoints + 0.5);
                            // The low-health threshold is 25% of the maximum, capped at 50. With
                            // 290 maximum it is min(72.5, 50) = 50.
                            if (hitPoints.Value < Mathf.Min(MaxHitPoints.Value * 0.25f, 50f))
                            {
                                // The overlay strength grows as health drops, relative to 40% of
                                // the maximum: 30 hit points out of 290 give 1 - 30/116 ≈ 0.74.
                                GuiManager.Instance.HealthAnimation = 1f - (value / (MaxHitPoints.Value * 0.4f));
                                // The warning loop plays while the helicopter is low but alive,
                                // and stops once health reaches 0.
                                if (Math.Abs(hitPoints.Value) > 0.1)
                                {
                                    AudioManager.StartPlayLoop(AudioEvent.LowHealth, 1f, true);
                                }
                                else
                                {
                                    AudioManager.StopPlayLoop(AudioEvent.LowHealth);
                                }
                            }
                            else
                            {
                                GuiManager.Instance.HealthAnimation = 0f;
                                AudioManager.StopPlayLoop(AudioEvent.LowHealth);
                            }
                        }

                        // Any local helicopter reaching zero, AI included, is queued for respawn.
                        if (hitPoints.Value < 0.5)
                        {
                            helicopter.QueueRespawn();
                        }
                    }
                }
            }
        }

        public float MaxEnergy
        {
            get
            {
                return maxEnergy.Value;
            }

            private set
            {
                maxEnergy.Value = value;
            }
        }

        public int MaxSpeed
        {
            get
            {
                return maxSpeed.Value;
            }

            private set
            {
                maxSpeed.Value = value;
            }
        }

        public float MaxVerticalSpeed
        {
            get
            {
                // Vertical speed is a third of the horizontal cap: 330 gives 110.
                return MaxSpeed / 3f;
            }
        }

        public int RocketDamage
        {
            get
            {
                return rocketDamage.Value;
            }

            private set
            {
                rocketDamage.Value = value;
            }
        }

        public int Rockets
        {
            get
            {
                return rockets.Value;
            }

            set
            {
                if (Rockets != value)
                {
                    value = Mathf.Clamp(value, 0, MaxRocketsCount.Value);
                    if (helicopter.IsMine)
                    {
                        GuiManager.Instance.RocketsCount = value;
                    }

                    rockets.Value = value;
                }
            }
        }

        public float RocketsUpdate
        {
            get
            {
                return rocketsUpdate;
            }

            set
            {
                if (Rockets == MaxRocketsCount.Value)
                {
                    rocketsUpdate = 0f;
                }
                else
                {
                    rocketsUpdate = value;
                    if (rocketsUpdate > 5f)
                    {
                        Rockets += Mathf.FloorToInt(rocketsUpdate);
                        rocketsUpdate -= Mathf.Floor(rocketsUpdate);
                    }
                }
            }
        }

        /// <summary>
        /// Refills health and ammo to the stored limits and re-sends every value to the GUI. The
        /// limits themselves are left unchanged.
        /// </summary>
        public void ResetHelicopterInfo()
        {
            ResetHealthAndWeapon();
            UpdateGui();
        }

        /// <summary>
        /// Only the player's own helicopter gets the Shield reduction. Damage then goes through the
        /// HitPoints setter, with its clamping, 0.1 threshold and respawn rules.
        /// </summary>
        public void SetDamage(float damage)
        {
            if (helicopter.IsMine)
            {
                HitPoints -= damage * HelicopterBoosts.GetShieldPercentage();
            }
            else
            {
                HitPoints -= damage;
            }
        }

        private void ResetHealthAndWeapon()
        {
            // Health is set before ammo. Reaching zero here would queue a respawn, but with a
            // positive maximum this refill cannot reach zero.
            HitPoints = MaxHitPoints.Value;
            Bullets = MaxBulletsCount.Value;
            Rockets = MaxRocketsCount.Value;
            AutoAimingRockets = MaxAutoAimingRocketsCount.Value;
        }

        /// <summary>
        /// Sends all values even when unchanged, because the setters skip the GUI when a value has
        /// not changed. Health here uses RoundToInt, not the setter's half-up rounding.
        /// </summary>
        private void UpdateGui()
        {
            if (helicopter.IsMine)
            {
                GuiManager.Instance.Health = Mathf.RoundToInt(HitPoints);
                GuiManager.Instance.HealthAnimation = 0f;
                GuiManager.Instance.BulletsCount = Bullets;
                GuiManager.Instance.RocketsCount = Rockets;
                GuiManager.Instance.AutoAimingRocketsCount = AutoAimingRockets;
            }
        }
    }
}
