// Placeholder figures: the stats below are set between those of the neighbouring models in price and rank.
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Stats and texts for the W-3A, a light twin-engine multipurpose helicopter.
    /// </summary>
    public class W3AData : HelicopterModelTypeDataBase
    {
        public override int AutoAimingRocketDamage
        {
            // 55 per auto-aiming rocket, just above the UH-1's 50; three rockets (794) give 3 × 55
            // = 165.
            get { return 55; }
        }

        public override int BulletDamage
        {
            get { return 5; }
        }

        public override AudioClip EngineSound
        {
            // Borrows the clip named EngineMd500 from CommonGameObject.Instance, read on each
            // access.
            get { return CommonGameObject.Instance.EngineMd500; }
        }

        public override int ExperienceBonusInPercentage
        {
            // Zero, as is the money bonus (821).
            get { return 0; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.W3A; }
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
            // 160 hit points, five more than the UH-1 and 30 fewer than the Mi-8, while its speed
            // of 235 (816) beats both.
            get { return 160; }
        }

        public override int MaxRocketCount
        {
            // 40 rockets and 200 bullets (801) match the UH-1 exactly.
            get { return 40; }
        }

        public override int MaxSpeed
        {
            get { return 235; }
        }

        public override int MoneyBonusInPercentage
        {
            get { return 0; }
        }

        public override Product Product
        {
            get { return Product.HelicopterW3A; }
        }

        public override int RocketDamage
        {
            // 22 per plain rocket, between the UH-1's 20 and the Mi-8's 25.
            get { return 22; }
        }

        protected override string DescriptionEng
        {
            // Leading \r\n like the other descriptions; the text says W-3 while the names below
            // use W-3A.
            get { return "\r\nThe PZL W-3 Sokol is a twin-engine multipurpose helicopter built in Poland and first flown in 1979. It is used for transport, search and rescue and medical work; armed versions carry guns and rockets."; }
        }

        protected override string DescriptionRus
        {
            get { return "\r\nPZL W-3 Sokol — двухдвигательный многоцелевой вертолет польского производства, впервые поднявшийся в воздух в 1979 году. Применяется для перевозок, поисково-спасательных работ и санитарной службы; вооруженные варианты несут пушки и ракеты."; }
        }

        protected override string FullNameEng
        {
            get { return "PZL W-3A Sokol"; }
        }

        protected override string FullNameRus
        {
            // Only Sokol is translated in the Russian full name; the short names keep W-3A.
            get { return "PZL W-3A Сокол"; }
        }

        protected override string ShortNameEng
        {
            get { return "W-3A"; }
        }

        protected override string ShortNameRus
        {
            get { return "W-3A"; }
        }
    }
}
