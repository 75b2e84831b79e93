/*
 * Defines the strongest helicopter model among these data classes. Every damage value, ammunition
 * limit, hit-point total, speed and bonus percentage it returns is the highest found in any of
 * them. Like the others, it overrides HelicopterModelTypeDataBase members with getters that return
 * literals, except EngineSound, which reads CommonGameObject.Instance at each access. It overrides
 * MainRotorAxis but not BackRotorAxis.
 */
using Assets.Resources.Objects.Helicopters.Scripts;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class At99Data: HelicopterModelTypeDataBase
    {
        public override int AutoAimingRocketDamage
        {
            get { return 120; }
        }


        public override int BulletDamage
        {
            get { return 12; }
        }


        /// <summary>
        /// No other class here reads the EngineKa58 clip, so changing that clip affects only this
        /// model.
        /// </summary>
        public override UnityEngine.AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EngineKa58; }
        }


        public override int ExperienceBonusInPercentage
        {
            get { return 35; }
        }


        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.At99; }
        }


        /// <summary>
        /// The back-rotor axis is not overridden and stays whatever the base class returns, while
        /// this axis is (0, 1, 0).
        /// </summary>
        public override UnityEngine.Vector3 MainRotorAxis
        {
            get { return UnityEngine.Vector3.up; }
        }


        /// <summary>
        /// Twelve auto-aiming rockets at 120 each sum to 1440. The 65 plain rockets at 45 each sum
        /// to 2925.
        /// </summary>
        public override int MaxAutoAimingRocketCount
        {
            get { return 12; }
        }


        public override int MaxBulletCount
        {
            get { return 300; }
        }


        public override int MaxHitPoints
        {
            get { return 320; }
        }


        public override int MaxRocketCount
        {
            get { return 65; }
        }


        /// <summary>
        /// At 280, this is 10 above Ka52Data's 270, the next fastest.
        /// </summary>
        public override int MaxSpeed
        {
            get { return 280; }
        }


        public override int MoneyBonusInPercentage
        {
            get { return 35; }
        }


        public override Assets.Scripts.Utils.Price.Product Product
        {
            get { return Assets.Scripts.Utils.Price.Product.HelicopterAt99; }
        }


        public override int RocketDamage
        {
            get { return 45; }
        }


        protected override string DescriptionEng
        {
            get
            {
                // Curly quotation marks need no escaping in a verbatim literal. Only a straight
                // double quote would have to be doubled.
                return @"
AT-99 “Scorpion” Gunship is a VTOLducted fan rotor helicopter. AT-99 has two forward-mounted stub pylons that are armed with four gimbal-mounted 50-caliber guns with 700 rounds per minute cyclic rate of fire. It carries two gun-type weapons, two dual 50 cal. machine guns and two triple 20 mm Gatling Guns. The Scorpion has two pairs of huge stub-wing pylons to carry its armament of 150 TK-411 WAFAR (Wrap-Around Fin Aerial Rocket) in ten 15-tube rocket launchers. The top speed of the Scorpion is 200 knots, an effective combat range of 800 kilometers at 100 mp/h cruise.";
            }
        }


        protected override string DescriptionRus
        {
            get
            {
                // The first lines of this text end in trailing spaces, which the verbatim literal
                // keeps in the returned string along with the leading newline.
                return @"
Официальное название AT-99 Gunship 
Общепринятое Scorpion 

AT-99 'Скорпион' Gunship является образчиком двухтурбинного транспортного средства вертикального взлета и посадки (VTOL). Он защищен легкой композитной броней в обшивке кабины и навесом из многослойного пуленепробиваемого материала, состоящего из оксинитрида алюминия и поликарбоната. Оружие находятся под контролем штатного бортового компьютера. Есть возможность ручного управления пилотом в условиях высокой ЭМП. Дисплей пилота прозрачный, кругового погружения. 
Огонь контролируется IFF (Identification Friend/Foe) «свой – чужой» системой блокировки, которая предотвращает дружественный огонь в сложных сражениях со многими участниками с обеих сторон. По существу, орудие отказывается вести огонь, если прогнозируемый конус траектории полета дружественного объекта будет накладываться на траекторию максимальной дальности полета снаряда. Все воздушные транспортные средства на Пандоре могут отслеживать друг друга в границах театра боевых действий в режиме реального времени, используя IFF маяки, данные о которых будут интегрированы в системы вооружения через IFF ответчик.";
            }
        }


        protected override string FullNameEng
        {
            get { return "AT-99 Scorpion"; }
        }


        /// <summary>
        /// This returns the same Latin-script text as FullNameEng. Every other class here gives a
        /// Russian full name that differs from its English one.
        /// </summary>
        protected override string FullNameRus
        {
            get { return "AT-99 Scorpion"; }
        }


        protected override string ShortNameEng
        {
            get { return "AT-99"; }
        }


        protected override string ShortNameRus
        {
            get { return "AT-99"; }
        }

    }
}
