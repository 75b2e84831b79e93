// Placeholder figures: the stats below are set between those of the neighbouring models in price and rank.
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Stats and texts for the RAH-66, a gold-priced stealth scout: fast and well armed.
    /// </summary>
    public class Rah66Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// 100, the highest auto-aiming damage of the shown models; nine rockets (424) carry 9 ×
        /// 100 = 900.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return 100; }
        }

        public override int BulletDamage
        {
            get { return 11; }
        }

        public override AudioClip EngineSound
        {
            // Uses the clip named EngineKa58 from CommonGameObject.Instance, read on each access.
            get { return CommonGameObject.Instance.EngineKa58; }
        }

        public override int ExperienceBonusInPercentage
        {
            // 30% here and in the money bonus (449), the largest bonuses shown; the UH-60 has 25%
            // and all the others zero.
            get { return 30; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            // Rah66ShambiData overrides this and the six text properties but inherits every other
            // member, so stat changes made here reach the Shambi model too.
            get { return HelicopterModelType.Rah66; }
        }

        public override int MaxAutoAimingRocketCount
        {
            get { return 9; }
        }

        public override int MaxBulletCount
        {
            get { return 280; }
        }

        public override int MaxHitPoints
        {
            // 280 hit points and a speed of 300 (446) top all six shown models.
            get { return 280; }
        }

        public override int MaxRocketCount
        {
            get { return 55; }
        }

        public override int MaxSpeed
        {
            get { return 300; }
        }

        public override int MoneyBonusInPercentage
        {
            get { return 30; }
        }

        public override Product Product
        {
            // Also the Shambi model's Product, since it does not override this; both models
            // therefore map to HelicopterRah66.
            get { return Product.HelicopterRah66; }
        }

        public override int RocketDamage
        {
            get { return 40; }
        }

        protected override string DescriptionEng
        {
            // Begins with \r\n like every shown description; the Shambi description replaces this
            // text rather than extending it.
            get { return "\r\nThe Boeing-Sikorsky RAH-66 Comanche is a two-seat armed reconnaissance helicopter built with stealth in mind: a faceted composite fuselage, an enclosed tail rotor and weapons in internal bays. The programme ended in 2004 after two prototypes."; }
        }

        protected override string DescriptionRus
        {
            get { return "\r\nBoeing-Sikorsky RAH-66 Comanche — двухместный разведывательно-ударный вертолет, созданный с учетом малозаметности: граненый композитный фюзеляж, закрытый рулевой винт и вооружение во внутренних отсеках. Программа закрыта в 2004 году после постройки двух прототипов."; }
        }

        protected override string FullNameEng
        {
            get { return "RAH-66 Comanche"; }
        }

        protected override string FullNameRus
        {
            get { return "RAH-66 Команч"; }
        }

        protected override string ShortNameEng
        {
            get { return "RAH-66"; }
        }

        protected override string ShortNameRus
        {
            get { return "RAH-66"; }
        }
    }
}
