/*
 * Defines the stats, prices and display text of one helicopter model, with each subclass filling
 * in the abstract members with fixed values. Price data is never stored here; each price property
 * asks PriceManager again for this model's Product. Text properties pick the English or Russian
 * protected string from the profile's current language, and fall back to English for any other
 * language. Virtual members supply defaults that a model can override: rotor axes, energy cap,
 * per-level upgrade increments and crosshair correction. HelicopterInfo and HelicopterInfoHelper
 * read these values to build a helicopter's runtime limits.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public abstract class HelicopterModelTypeDataBase
    {
        /// <summary>
        /// Base figures for one model. For the current pilot, hit points, speed and damage are
        /// computed through the upgrade helpers, while the three ammo capacities are passed
        /// straight into HelicopterInfo; for bots, these base values plus a random bonus are used.
        /// </summary>
        public abstract int AutoAimingRocketDamage { get; }
        public abstract int BulletDamage { get; }
        public abstract AudioClip EngineSound { get; }
        public abstract int ExperienceBonusInPercentage { get; }
        public abstract HelicopterModelType HelicopterModelType { get; }
        public abstract int MaxAutoAimingRocketCount { get; }
        public abstract int MaxBulletCount { get; }
        public abstract int MaxHitPoints { get; }
        public abstract int MaxRocketCount { get; }
        public abstract int MaxSpeed { get; }
        public abstract int MoneyBonusInPercentage { get; }
        /// <summary>
        /// Key for PriceManager.GetPrice. Cost, CostInGold, CostInSilver and IsGold each repeat
        /// that lookup on every read, so their results can change if the price data changes.
        /// </summary>
        public abstract Product Product { get; }
        public abstract int RocketDamage { get; }
        /// <summary>
        /// Localized text is kept protected so callers go through Description, FullName and
        /// ShortName, which choose by language.
        /// </summary>
        protected abstract string DescriptionEng { get; }
        protected abstract string DescriptionRus { get; }
        protected abstract string FullNameEng { get; }
        protected abstract string FullNameRus { get; }
        protected abstract string ShortNameEng { get; }
        protected abstract string ShortNameRus { get; }

        protected HelicopterModelTypeDataBase()
        {
        }

        /// <summary>
        /// Default axes. A model with differently oriented rotors overrides these two properties.
        /// </summary>
        public virtual Vector3 BackRotorAxis
        {
            get
            {
                return Vector3.up;
            }
        }

        /// <summary>
        /// Returns the price in the currency the product is sold in. Integer division truncates: a
        /// gold product at 27000 silver gives 2 here.
        /// </summary>
        public int Cost
        {
            get
            {
                int costInSilver = CostInSilver;
                return IsGold ? costInSilver / 10000 : costInSilver;
            }
        }

        public int CostInGold
        {
            get
            {
                // Unlike Cost, this rounds to the nearest whole unit and ignores IsGold: 27000
                // silver gives 2.7, which rounds to 3.
                return Mathf.RoundToInt(CostInSilver / 10000f);
            }
        }

        public int CostInSilver
        {
            get
            {
                return PriceManager.GetPrice(Product).ValueInSilver;
            }
        }

        public string Description
        {
            get
            {
                string result;
                // English is both the explicit case and the default, so any language without its
                // own case shows English text.
                switch (Profile.ProfileData.Language)
                {
                    case Language.English:
                        result = DescriptionEng;
                        break;
                    case Language.Russian:
                        result = DescriptionRus;
                        break;
                    default:
                        result = DescriptionEng;
                        break;
                }

                return result;
            }
        }

        public string FullName
        {
            get
            {
                string result;
                switch (Profile.ProfileData.Language)
                {
                    case Language.English:
                        result = FullNameEng;
                        break;
                    case Language.Russian:
                        result = FullNameRus;
                        break;
                    default:
                        result = FullNameEng;
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Chooses the currency branch in Cost.
        /// </summary>
        public bool IsGold
        {
            get
            {
                return PriceManager.GetPrice(Product).IsGold;
            }
        }

        public virtual Vector3 MainRotorAxis
        {
            get
            {
                return Vector3.forward;
            }
        }

        /// <summary>
        /// HelicopterInfo copies this value as the energy cap and starts each helicopter at full
        /// energy.
        /// </summary>
        public virtual float MaxEnergy
        {
            get
            {
                return 8f;
            }
        }

        public string ShortName
        {
            get
            {
                string result;
                switch (Profile.ProfileData.Language)
                {
                    case Language.English:
                        result = ShortNameEng;
                        break;
                    case Language.Russian:
                        result = ShortNameRus;
                        break;
                    default:
                        result = ShortNameEng;
                        break;
                }

                return result;
            }
        }

        /// <summary>
        /// Default per-level upgrade increments for each stat, three levels each. A model can
        /// override any of them; X2Data overrides none.
        /// </summary>
        public virtual int UpgradeAutoAimingRocketDamageLevel1
        {
            get
            {
                return 5;
            }
        }

        public virtual int UpgradeAutoAimingRocketDamageLevel2
        {
            get
            {
                return 5;
            }
        }

        public virtual int UpgradeAutoAimingRocketDamageLevel3
        {
            get
            {
                return 10;
            }
        }

        public virtual int UpgradeBulletDamageLevel1
        {
            get
            {
                return 1;
            }
        }

        public virtual int UpgradeBulletDamageLevel2
        {
            get
            {
                return 1;
            }
        }

        public virtual int UpgradeBulletDamageLevel3
        {
            get
            {
                return 2;
            }
        }

        public virtual int UpgradeHitPointsLevel1
        {
            get
            {
                return 5;
            }
        }

        public virtual int UpgradeHitPointsLevel2
        {
            get
            {
                return 5;
            }
        }

        public virtual int UpgradeHitPointsLevel3
        {
            get
            {
                return 10;
            }
        }

        public virtual int UpgradeRocketDamageLevel1
        {
            get
            {
                return 2;
            }
        }

        public virtual int UpgradeRocketDamageLevel2
        {
            get
            {
                return 3;
            }
        }

        public virtual int UpgradeRocketDamageLevel3
        {
            get
            {
                return 5;
            }
        }

        public virtual int UpgradeSpeedLevel1
        {
            get
            {
                return 5;
            }
        }

        public virtual int UpgradeSpeedLevel2
        {
            get
            {
                return 5;
            }
        }

        public virtual int UpgradeSpeedLevel3
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Defaults to true; a model can override it to turn crosshair autocorrection off.
        /// </summary>
        public virtual bool IsAutocorrectCrosshair
        {
            get
            {
                return true;
            }
        }
    }
}
