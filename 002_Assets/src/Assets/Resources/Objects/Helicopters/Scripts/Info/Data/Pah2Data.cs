// Placeholder figures: the stats below are set between those of the neighbouring models in price and rank.
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Stats and texts for the PAH-2, a mid-range attack helicopter.
    /// </summary>
    public class Pah2Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// 75 against a plain-rocket damage of 30 (351); six auto-aiming rockets (316) give 6 × 75
        /// = 450 in all.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return 75; }
        }

        public override int BulletDamage
        {
            get { return 8; }
        }

        public override AudioClip EngineSound
        {
            // Shares the clip named EngineAh64 on CommonGameObject.Instance, read anew on each
            // access.
            get { return CommonGameObject.Instance.EngineAh64; }
        }

        public override int ExperienceBonusInPercentage
        {
            // Zero here and in the money bonus (343); among the shown models only RAH-66 and UH-60
            // set these.
            get { return 0; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Pah2; }
        }

        public override int MaxAutoAimingRocketCount
        {
            get { return 6; }
        }

        public override int MaxBulletCount
        {
            get { return 240; }
        }

        /// <summary>
        /// 210 sits between the Mi-8's 190 and the UH-60's 260; speed 260 (336) falls between the
        /// W-3A's 235 and the UH-60's 270.
        /// </summary>
        public override int MaxHitPoints
        {
            get { return 210; }
        }

        /// <summary>
        /// 45, the same as the Mi-8, though the PAH-2 is higher in each of the Mi-8's other damage,
        /// ammunition, hit-point and speed figures.
        /// </summary>
        public override int MaxRocketCount
        {
            get { return 45; }
        }

        public override int MaxSpeed
        {
            get { return 260; }
        }

        public override int MoneyBonusInPercentage
        {
            get { return 0; }
        }

        public override Product Product
        {
            get { return Product.HelicopterPah2; }
        }

        public override int RocketDamage
        {
            get { return 30; }
        }

        protected override string DescriptionEng
        {
            // Leading \r\n as in the other descriptions; the text names the Tiger, while the names
            // below keep PAH-2.
            get { return "\r\nThe Eurocopter Tiger is a twin-engine attack helicopter developed by France and Germany; the PAH-2 is the German anti-tank version. It first flew in 1991 and is built largely of composites."; }
        }

        protected override string DescriptionRus
        {
            get { return "\r\nEurocopter Tiger — двухдвигательный ударный вертолет франко-германской разработки; PAH-2 — его немецкий противотанковый вариант. Впервые поднялся в воздух в 1991 году, корпус выполнен в основном из композитов."; }
        }

        protected override string FullNameEng
        {
            get { return "PAH-2 Tiger"; }
        }

        protected override string FullNameRus
        {
            get { return "PAH-2 Тигр"; }
        }

        protected override string ShortNameEng
        {
            get { return "PAH-2"; }
        }

        protected override string ShortNameRus
        {
            // The short names stay in Latin letters in both languages; only the Russian full name
            // translates Tiger.
            get { return "PAH-2"; }
        }
    }
}
