/*
 * Describes the most lightly armed of these helicopter models. Its auto-aiming rocket damage (55),
 * bullet damage (5), auto-aiming rocket count (3) and rocket damage (22) are the lowest values
 * among the data classes, and both bonus percentages are 0. All members override
 * HelicopterModelTypeDataBase. They are constant getters, except EngineSound, which reads
 * CommonGameObject.Instance whenever it is accessed, and the rotor axes are inherited.
 */
using Assets.Resources.Objects.Helicopters.Scripts;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Ch14Data: HelicopterModelTypeDataBase
    {
        public override int AutoAimingRocketDamage
        {
            get { return 55; }
        }


        public override int BulletDamage
        {
            get { return 5; }
        }


        public override UnityEngine.AudioClip EngineSound
        {
            // This reads the same EngineMd500 member as Csh2Data, so both models play whatever
            // clip that member holds when the getter runs.
            get { return CommonGameObject.Instance.EngineMd500; }
        }


        /// <summary>
        /// The value is zero, as in Csh2Data and Ka52Data, and it equals MoneyBonusInPercentage as
        /// in every class here.
        /// </summary>
        public override int ExperienceBonusInPercentage
        {
            get { return 0; }
        }


        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Ch14; }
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
            get { return 160; }
        }


        /// <summary>
        /// At 40 rockets, this carries more than As332Data's and Csh2Data's 35, although its rocket
        /// damage of 22 is lower than theirs.
        /// </summary>
        public override int MaxRocketCount
        {
            get { return 40; }
        }


        /// <summary>
        /// At 230, this ties with Csh2Data for the lowest speed here.
        /// </summary>
        public override int MaxSpeed
        {
            get { return 230; }
        }


        public override int MoneyBonusInPercentage
        {
            get { return 0; }
        }


        public override Assets.Scripts.Utils.Price.Product Product
        {
            get { return Assets.Scripts.Utils.Price.Product.HelicopterCh14; }
        }


        public override int RocketDamage
        {
            get { return 22; }
        }


        protected override string DescriptionEng
        {
            get
            {
                // Doubled quotes become single quote characters, and the two blank lines keep
                // three paragraphs apart. The trailing spaces at the ends of the first two
                // paragraphs stay in the string.
                return @"
A light helicopter CH-14 Aguilucho, designed by Argentine Argentine firm Cicare SA commissioned Army Aviation Command Land Forces of Argentina. Previously, the company was engaged only in production Cicare ultralight helicopter aviation. For the first time the company received a military contract to build aircraft simulator SVH-3. 

The company ""Cicare"" presented a draft helicopter CH-14 Aguilucho in 2005, later it was approved by the senior military leadership. In January 2006, construction began on a prototype, and in March 2007 after a series of ground tests were conducted the first flight. 

CH-14 Aguilucho considered the first established in Argentina, a light combat helicopter. This double unit is equipped with a mass of 1450 kg turboprop Rolls-Royce 250-S20V (420 hp) and can reach speeds of up to 240 km / h His designs are widely used in composite materials. According to the head of the firm Fernando Kisarov, certification testing of the helicopter due to begin in February 2008 and be completed in 24-36 months. Another three CH-14 will be collected in mid-2008";
            }
        }


        protected override string DescriptionRus
        {
            get
            {
                // This has the same verbatim layout as DescriptionEng: a leading newline and three
                // paragraphs separated by blank lines.
                return @"
Легкий вертолет CH-14 Aguilucho, разработан аргентинской фирмой аргентинская фирма Cicare SA по заказу командования армейской авиации Сухопутных войск Аргентины. Ранее компания  Cicare занималась только производством сверхлегких вертолетов гражданской авиации. Впервые военный контракт компания получила на создание авиационного тренажера SVH-3.

Компания ""Cicare"" представила проект вертолета CH-14 Aguilucho в 2005 году, в последующем он был одобрен высшим военным руководством. В январе 2006 года началось строительство опытного образца, а в марте 2007 года после серии наземных испытаний был проведен первый полет.

СН-14 Aguilucho считается первым созданным в Аргентине  легким боевым вертолетом. Этот двухместный аппарат массой 1450 кг оснащен ТВД Rolls-Royce 250-С20В (420 л.с.) и может развивать скорость до 240 км/ч. В его конструкции широко использованы композиционные материалы. По заявлению руководителя фирмы Фернандо Кисары, сертификационные испытания вертолета должны начаться в феврале 2008 г. и завершиться через 24-36 месяцев. Еще три СН-14 будут собраны в середине 2008 г.";
            }
        }


        protected override string FullNameEng
        {
            get { return "Cicare CH-14 Aguilucho"; }
        }


        protected override string FullNameRus
        {
            // Only the last word differs from FullNameEng. The rest stays in Latin script.
            get { return "Cicare CH-14 Агилучо"; }
        }


        protected override string ShortNameEng
        {
            // Like Csh2Data, the short names keep the maker prefix, which the other classes here
            // leave out.
            get { return "Cicare CH-14"; }
        }


        protected override string ShortNameRus
        {
            get { return "Cicare CH-14"; }
        }

    }
}
