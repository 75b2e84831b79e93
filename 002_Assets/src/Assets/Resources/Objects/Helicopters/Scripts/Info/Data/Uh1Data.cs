// Placeholder figures: the stats below are set between those of the neighbouring models in price and rank.
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Stats and texts for the UH-1, a light utility helicopter between the MD500 and the CH-14.
    /// </summary>
    public class Uh1Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// 50, the lowest auto-aiming damage shown; three rockets (578) give 3 × 50 = 150 in all.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return 50; }
        }

        public override int BulletDamage
        {
            // Bullet damage 5 ties with the W-3A, as do the 3 auto-aiming rockets, 200 bullets and
            // 40 rockets; the two differ in hit points, speed, engine clip and both rocket
            // damages.
            get { return 5; }
        }

        public override AudioClip EngineSound
        {
            // Plays the clip named EngineAh1W from CommonGameObject.Instance, fetched each time.
            get { return CommonGameObject.Instance.EngineAh1W; }
        }

        public override int ExperienceBonusInPercentage
        {
            // Zero, and the money bonus (605) is zero as well.
            get { return 0; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Uh1; }
        }

        public override int MaxAutoAimingRocketCount
        {
            get { return 3; }
        }

        public override int MaxBulletCount
        {
            get { return 200; }
        }

        public override int MaxHitPoints
        {
            // 155 hit points and a speed of 220 (600) are the lowest of the six shown models.
            get { return 155; }
        }

        public override int MaxRocketCount
        {
            get { return 40; }
        }

        public override int MaxSpeed
        {
            get { return 220; }
        }

        public override int MoneyBonusInPercentage
        {
            get { return 0; }
        }

        public override Product Product
        {
            get { return Product.HelicopterUh1; }
        }

        public override int RocketDamage
        {
            // 20 per plain rocket, a 50 / 20 = 2.5 ratio to the auto-aiming damage.
            get { return 20; }
        }

        protected override string DescriptionEng
        {
            // Begins with \r\n like the other descriptions.
            get { return "\r\nThe Bell UH-1 Iroquois, known as the Huey, is a single-engine utility helicopter first flown in 1956. It carried troops, cargo and wounded, and armed versions with door guns and rocket pods served as gunships."; }
        }

        protected override string DescriptionRus
        {
            get { return "\r\nBell UH-1 Iroquois, известный как «Хьюи», — одновинтовой многоцелевой вертолет с одним двигателем, впервые поднявшийся в воздух в 1956 году. Он перевозил войска, грузы и раненых, а вооруженные варианты с бортовыми пулеметами и блоками ракет служили огневой поддержкой."; }
        }

        protected override string FullNameEng
        {
            get { return "UH-1 Iroquois"; }
        }

        /// <summary>
        /// The Russian full name transliterates Iroquois; the short name (643) stays in Latin
        /// letters.
        /// </summary>
        protected override string FullNameRus
        {
            get { return "UH-1 Ирокез"; }
        }

        protected override string ShortNameEng
        {
            get { return "UH-1"; }
        }

        protected override string ShortNameRus
        {
            get { return "UH-1"; }
        }
    }
}
