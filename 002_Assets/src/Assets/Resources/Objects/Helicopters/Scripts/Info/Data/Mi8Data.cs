// Placeholder figures: the stats below are set between those of the neighbouring models in price and rank.
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Stats and texts for the Mi-8, a medium transport helicopter: tough and slow, with light arms.
    /// </summary>
    public class Mi8Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// Auto-aiming rockets hit for 65 against 25 for plain rockets (245), 2.6 times as hard; a
        /// full stock of four carries 4 × 65 = 260.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return 65; }
        }

        public override int BulletDamage
        {
            get { return 6; }
        }

        public override AudioClip EngineSound
        {
            // Reuses the clip named EngineMi24 on the shared CommonGameObject.Instance, fetched on
            // every read rather than stored; none of the shown models has a clip named after
            // itself.
            get { return CommonGameObject.Instance.EngineMi24; }
        }

        public override int ExperienceBonusInPercentage
        {
            // Zero, as for every shown model except RAH-66 (30) and UH-60 (25); the money bonus
            // below follows the same pattern.
            get { return 0; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Mi8; }
        }

        public override int MaxAutoAimingRocketCount
        {
            get { return 4; }
        }

        public override int MaxBulletCount
        {
            get { return 220; }
        }

        /// <summary>
        /// 190 puts the Mi-8 third of the six shown models, above UH-1 (155) and W-3A (160) and
        /// below PAH-2 (210), yet its speed of 230 trails the W-3A's 235.
        /// </summary>
        public override int MaxHitPoints
        {
            get { return 190; }
        }

        public override int MaxRocketCount
        {
            get { return 45; }
        }

        public override int MaxSpeed
        {
            get { return 230; }
        }

        public override int MoneyBonusInPercentage
        {
            get { return 0; }
        }

        public override Product Product
        {
            get { return Product.HelicopterMi8; }
        }

        public override int RocketDamage
        {
            get { return 25; }
        }

        protected override string DescriptionEng
        {
            // Starts with \r\n, as every shown description does, English and Russian alike.
            get { return "\r\nThe Mil Mi-8 is a twin-engine medium transport helicopter first flown in 1961 and built in greater numbers than any other helicopter. Armed versions carry rocket pods and machine guns on outriggers."; }
        }

        protected override string DescriptionRus
        {
            get { return "\r\nМи-8 — двухдвигательный многоцелевой вертолет КБ Миля, впервые поднявшийся в воздух в 1961 году и выпущенный большим числом, чем любой другой вертолет. Вооруженные варианты несут блоки НАР и пулеметы на фермах."; }
        }

        protected override string FullNameEng
        {
            get { return "Mi-8 Hip"; }
        }

        /// <summary>
        /// Unlike the English full name, which adds Hip, the Russian full name equals the short
        /// one.
        /// </summary>
        protected override string FullNameRus
        {
            get { return "Ми-8"; }
        }

        protected override string ShortNameEng
        {
            get { return "Mi-8"; }
        }

        protected override string ShortNameRus
        {
            get { return "Ми-8"; }
        }
    }
}
