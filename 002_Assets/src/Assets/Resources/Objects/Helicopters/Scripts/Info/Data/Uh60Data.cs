// Placeholder figures: the stats below are set between those of the neighbouring models in price and rank.
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Stats and texts for the UH-60, a gold-priced medium helicopter with reward bonuses.
    /// </summary>
    public class Uh60Data : HelicopterModelTypeDataBase
    {
        public override int AutoAimingRocketDamage
        {
            // 90, second only to the RAH-66's 100; seven rockets (686) carry 7 × 90 = 630.
            get { return 90; }
        }

        public override int BulletDamage
        {
            get { return 9; }
        }

        public override AudioClip EngineSound
        {
            // Uses the clip named EngineAs332 from CommonGameObject.Instance, read on each access.
            get { return CommonGameObject.Instance.EngineAs332; }
        }

        public override int ExperienceBonusInPercentage
        {
            // 25% here and in the money bonus (713); among the shown models only the RAH-66, at
            // 30%, sets more.
            get { return 25; }
        }

        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Uh60; }
        }

        public override int MaxAutoAimingRocketCount
        {
            get { return 7; }
        }

        public override int MaxBulletCount
        {
            get { return 270; }
        }

        public override int MaxHitPoints
        {
            // 260 hit points and a speed of 270 (708) rank second of the six shown, each just
            // below the RAH-66 (280, 300).
            get { return 260; }
        }

        public override int MaxRocketCount
        {
            // 50 rockets, between the 45 of the Mi-8 and PAH-2 and the RAH-66's 55.
            get { return 50; }
        }

        public override int MaxSpeed
        {
            get { return 270; }
        }

        public override int MoneyBonusInPercentage
        {
            get { return 25; }
        }

        public override Product Product
        {
            get { return Product.HelicopterUh60; }
        }

        public override int RocketDamage
        {
            // 35 per plain rocket, giving 50 × 35 = 1750 for a full stock.
            get { return 35; }
        }

        protected override string DescriptionEng
        {
            // Leading \r\n as in every shown description.
            get { return "\r\nThe Sikorsky UH-60 Black Hawk is a twin-engine medium utility helicopter that entered service in 1979. It carries a squad of troops and can be armed with guns, rockets and missiles on stub wings."; }
        }

        protected override string DescriptionRus
        {
            get { return "\r\nSikorsky UH-60 Black Hawk — двухдвигательный многоцелевой вертолет, поступивший на вооружение в 1979 году. Перевозит отделение десанта и может нести пушки, ракеты и управляемые снаряды на крыльевых пилонах."; }
        }

        protected override string FullNameEng
        {
            get { return "UH-60 Black Hawk"; }
        }

        protected override string FullNameRus
        {
            // The Russian full name translates Black Hawk; the short names stay UH-60 in both
            // languages.
            get { return "UH-60 Черный Ястреб"; }
        }

        protected override string ShortNameEng
        {
            get { return "UH-60"; }
        }

        protected override string ShortNameRus
        {
            get { return "UH-60"; }
        }
    }
}
