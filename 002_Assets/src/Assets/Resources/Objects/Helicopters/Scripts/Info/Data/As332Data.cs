/*
 * Supplies one helicopter model's constant combat limits, bonus percentages, model tag, Product
 * entry and two-language text by overriding HelicopterModelTypeDataBase members. Neither rotor
 * axis is overridden, so both come from the base class. EngineSound reads
 * CommonGameObject.Instance on each access, so that instance must be non-null when the sound is
 * requested.
 */
using Assets.Resources.Objects.Helicopters.Scripts;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class As332Data : HelicopterModelTypeDataBase
    {
        public override int AutoAimingRocketDamage
        {
            get { return 65; }
        }


        public override int BulletDamage
        {
            get { return 6; }
        }


        public override UnityEngine.AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EngineAs332; }
        }


        /// <summary>
        /// At 5 percent, this is the only nonzero bonus below 15 among these models.
        /// MoneyBonusInPercentage matches it.
        /// </summary>
        public override int ExperienceBonusInPercentage
        {
            get { return 5; }
        }


        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.As332; }
        }


        public override int MaxAutoAimingRocketCount
        {
            get { return 4; }
        }


        public override int MaxBulletCount
        {
            get { return 230; }
        }


        /// <summary>
        /// It has 160 hit points, the lowest here and tied with Ch14Data. Its speed of 240 still
        /// beats Ch14Data's and Csh2Data's 230.
        /// </summary>
        public override int MaxHitPoints
        {
            get { return 160; }
        }


        public override int MaxRocketCount
        {
            get { return 35; }
        }


        public override int MaxSpeed
        {
            get { return 240; }
        }


        public override int MoneyBonusInPercentage
        {
            get { return 5; }
        }


        public override Assets.Scripts.Utils.Price.Product Product
        {
            get { return Assets.Scripts.Utils.Price.Product.HelicopterAs332; }
        }


        /// <summary>
        /// Twenty-five per rocket matches Csh2Data, and so do its 35 rockets and 4 auto-aiming
        /// rockets.
        /// </summary>
        public override int RocketDamage
        {
            get { return 25; }
        }


        protected override string DescriptionEng
        {
            get
            {
                return @"
The Eurocopter AS332 Super Puma is a four-bladed, twin-engine, medium-size utility helicopter marketed for both civil and military use. Originally designed and built by Aérospatiale, it is an enlarged and re-engined version of the original Aérospatiale Puma. The Super Puma first flew on 13 September 1978.";
            }
        }


        protected override string DescriptionRus
        {
            get
            {
                // Doubled quotes inside the verbatim literal become single quote characters in the
                // returned text. Each line break in the source is kept.
                return @"
AS 332 Super Puma — многоцелевой вертолёт.
Первый полёт состоялся 13 сентября 1978 г., серийное производство было начато в 1980 году.
AS.332 ""Super Puma"" выпускался в различных модификациях.";
            }
        }


        protected override string FullNameEng
        {
            get { return "AS 332 Super Puma"; }
        }


        protected override string FullNameRus
        {
            get { return "AS 332 Супер Пума"; }
        }


        /// <summary>
        /// The short name is identical in both languages.
        /// </summary>
        protected override string ShortNameEng
        {
            get { return "AS 332"; }
        }


        protected override string ShortNameRus
        {
            get { return "AS 332"; }
        }

    }
}
