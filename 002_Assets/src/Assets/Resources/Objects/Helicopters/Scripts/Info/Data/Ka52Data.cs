/*
 * Defines a helicopter model that shares Ka50Data's hit points (220) and auto-aiming rocket damage
 * (80). It carries more ammunition, flies faster and returns 0 for both bonus percentages. Every
 * member is a constant getter overriding HelicopterModelTypeDataBase, except EngineSound, which
 * reads CommonGameObject.Instance on each access and so needs that instance to exist. The rotor
 * axes come from the base class.
 */
using Assets.Resources.Objects.Helicopters.Scripts;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Ka52Data: HelicopterModelTypeDataBase
    {
        public override int AutoAimingRocketDamage
        {
            get { return 80; }
        }


        public override int BulletDamage
        {
            get { return 9; }
        }


        public override UnityEngine.AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EngineKa52; }
        }


        /// <summary>
        /// This is zero, while Ka50Data returns 15. MoneyBonusInPercentage below is zero as well.
        /// </summary>
        public override int ExperienceBonusInPercentage
        {
            get { return 0; }
        }


        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Ka52; }
        }


        /// <summary>
        /// Seven auto-aiming rockets is one more than Ka50Data's 6 and ties with Ah64Data.
        /// </summary>
        public override int MaxAutoAimingRocketCount
        {
            get { return 7; }
        }


        public override int MaxBulletCount
        {
            get { return 250; }
        }


        public override int MaxHitPoints
        {
            get { return 220; }
        }


        /// <summary>
        /// The 60 rockets are second only to At99Data's 65.
        /// </summary>
        public override int MaxRocketCount
        {
            get { return 60; }
        }


        /// <summary>
        /// At 270, this is second only to At99Data's 280.
        /// </summary>
        public override int MaxSpeed
        {
            get { return 270; }
        }


        public override int MoneyBonusInPercentage
        {
            get { return 0; }
        }


        public override Assets.Scripts.Utils.Price.Product Product
        {
            get { return Assets.Scripts.Utils.Price.Product.HelicopterKa52; }
        }


        /// <summary>
        /// This is 30 per rocket, five less than Ka50Data's 35. With 60 rockets, the sum is 60 × 30
        /// = 1800, against Ka50Data's 50 × 35 = 1750.
        /// </summary>
        public override int RocketDamage
        {
            get { return 30; }
        }


        protected override string DescriptionEng
        {
            get
            {
                // The two paragraphs have no blank line between them, so the returned text has a
                // single line break there. Quoted names are written with doubled quotes.
                return @"
Multi-purpose all-weather combat helicopter Ka-52 ""Alligator"" - a double modification of the assaulting Ka-50. Designed for a wide range of combat missions day and night at any time of year with all the means of destruction Ka-50
A large number of options for weapons is achieved placement on the right side of the mobile rapid-guns, as well as six hard points under the wing in various combinations ATGM rockets, missiles, air-to-air missiles, small arms and cannon, container type, and bombs of various caliber. On the combat power of weapons, ""Alligator"" is not inferior to the Ka-50 and exceeds all other existing combat helicopters. The total mass weapons of destruction on the underwing holders is 2000 kg.";
            }
        }


        protected override string DescriptionRus
        {
            get
            {
                // This has the same layout as DescriptionEng: a leading newline and one line break
                // between the two paragraphs.
                return @"
Многоцелевой всепогодный боевой вертолет Ка-52 ""Аллигатор"" - двухместная модификация ударного Ка-50. Предназначен для решения широкого круга боевых задач днем и ночью в любое время года с применением всех средств поражения Ка-50
Большое число вариантов вооружения достигается размещением на правом борту скорострельной подвижной пушки, а также на шести точках подвески под крылом в различных сочетаниях ПТУР, НАР, ракет ""воздух-воздух"", стрелково-пушечного оружия контейнерного типа и бомб различного калибра. По боевой мощи оружия ""Аллигатор"" не уступает Ка-50 и превосходит все остальные существующие боевые вертолеты. Общая масса средств поражения на подкрыльевых держателях составляет 2000 кг.";
            }
        }


        protected override string FullNameEng
        {
            get { return "KA-52 Alligator"; }
        }


        protected override string FullNameRus
        {
            get { return "KA-52 Аллигатор"; }
        }


        protected override string ShortNameEng
        {
            get { return "KA-52"; }
        }


        protected override string ShortNameRus
        {
            get { return "KA-52"; }
        }

    }
}
