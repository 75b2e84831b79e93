/*
 * Defines a helicopter model with 220 hit points, 80 auto-aiming rocket damage and 15 percent
 * bonuses, the middle value among the nonzero bonuses used here. The class holds no state. Each
 * stat getter returns a literal that overrides HelicopterModelTypeDataBase, and the rotor axes
 * come from the base class. EngineSound reads CommonGameObject.Instance every time it is accessed,
 * so it fails if that instance is missing. The protected name and description getters supply the
 * English and Russian text.
 */
using Assets.Resources.Objects.Helicopters.Scripts;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Ka50Data: HelicopterModelTypeDataBase
    {
        /// <summary>
        /// Eighty matches Ka52Data and is 5 below Ah64Data's 85.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return 80; }
        }


        public override int BulletDamage
        {
            get { return 8; }
        }


        public override UnityEngine.AudioClip EngineSound
        {
            // This reads EngineKa50, a different member from Ka52Data's EngineKa52, so the two
            // models can have different clips even though several of their stats match.
            get { return CommonGameObject.Instance.EngineKa50; }
        }


        /// <summary>
        /// This is 15 percent, equal to MoneyBonusInPercentage. Ka52Data has more rockets and
        /// higher speed, yet returns 0 for both bonuses.
        /// </summary>
        public override int ExperienceBonusInPercentage
        {
            get { return 15; }
        }


        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Ka50; }
        }


        public override int MaxAutoAimingRocketCount
        {
            get { return 6; }
        }


        /// <summary>
        /// At 240 bullets, this is 10 fewer than Ka52Data and 20 fewer than Ah64Data.
        /// </summary>
        public override int MaxBulletCount
        {
            get { return 240; }
        }


        public override int MaxHitPoints
        {
            get { return 220; }
        }


        /// <summary>
        /// The 50 rockets match Ah64Data's count, but each does 35 damage against that class's 30,
        /// so the rocket sum is 1750 against 1500.
        /// </summary>
        public override int MaxRocketCount
        {
            get { return 50; }
        }


        /// <summary>
        /// At 250, this sits between As332Data's 240 and Ah64Data's 260.
        /// </summary>
        public override int MaxSpeed
        {
            get { return 250; }
        }


        public override int MoneyBonusInPercentage
        {
            get { return 15; }
        }


        public override Assets.Scripts.Utils.Price.Product Product
        {
            get { return Assets.Scripts.Utils.Price.Product.HelicopterKa50; }
        }


        /// <summary>
        /// At 35, this is higher than the 30 of Ah64Data and Ka52Data, while both of those classes
        /// exceed this one in bullet damage (9 against 8) and auto-aiming rocket count (7 against
        /// 6).
        /// </summary>
        public override int RocketDamage
        {
            get { return 35; }
        }


        protected override string DescriptionEng
        {
            get
            {
                // Unlike the other English descriptions, this one embeds Cyrillic text and
                // typographic dashes and quotes. The straight quotation marks are written doubled,
                // and blank lines split the text into three paragraphs.
                return @"
The Kamov Ka-50 ""Black Shark"" (Russian: Чёрная акула; Chornaya Akula Black Shark, NATO reporting name: Hokum A) is a single-seat Russian attack helicopter with the distinctive coaxial rotor system of the Kamov design bureau. It was designed in the 1980s and adopted for service in the Russian army in 1995. It is currently manufactured by the Progress company in Arsenyev.

The Ka-50 was designed to be small, fast and agile to improve survivability and lethality. For minimal weight and size (thus maximum speed and agility) it was—uniquely among gunships–to be operated by a single pilot only. Kamov concluded after thorough research of helicopter combat in Afghanistan and other war zones that the typical attack mission phases of low-level approach, pop-up target acquisition and weapon launch do not simultaneously demand navigation, maneuvering and weapons operation of the pilot; and thus with well-designed support automation a single pilot can carry out the entire mission alone.

Like other Kamov helicopters, it features Kamov's characteristic contra-rotating co-axial rotor system, which removes the need for the entire tail rotor assembly and improves the aircraft's aerobatic qualities—it can perform loops, rolls and “the funnel” (circle-strafing), where the aircraft maintains a line-of-sight to the target while flying circles of varying altitude, elevation and airspeed around it. Using two rotors means that a smaller rotor with slower-moving rotor tips can be used compared to a single-rotor design.";
            }
        }


        protected override string DescriptionRus
        {
            get
            {
                // This text includes two heading lines ending in a colon, blank lines between
                // sections and a bracketed footnote marker. All of it is returned as written,
                // including the trailing space before the closing quote.
                return @"
Описание:

Работа по созданию боевого вертолета Ка-50 началась на Вертолетном научно-техническом комплексе им. Н.И. Камова в 1977 г. Основу парка боевых вертолетов Советской армии в то время составляли Ми-24, которые по своим характеристикам не могли противостоять новому американскому боевому вертолету огневой поддержки AH-64 ""Апач"", разработка которого шла полным ходом.
Используя соосную схему (при этой схеме несущие винты расположены на одной оси и вращаются в противоположном направлении), конструкторам удалось создать вертолет простой в управлении, как в ручном, так и в автоматическом режиме, имеющий отличную маневренность и высокую боевую живучесть. Его скороподъемность достигает 30 м/с.
Ка-50 способен перемещаться боком, т.е. скользить со скоростью 80 км/ч, и летать назад со скоростью 90 км/ч. Перемена направления движения на противоположное происходит за несколько секунд. Ка-50 единственный в мире вертолет способный в течении 12 часов висеть на одном месте.
Основу боевой мощи Ка-50 составляют противотанковое управляемое вооружение, неуправляемые ракеты и пушка. Сверхзвуковые противотанковые ракеты ""Вихрь"" способны поражать как наземные, так и перемещающиеся, со скоростью 800 км/ч, воздушные цели. Мощна япушечная установка калибра 30 мм имеет переменный темп стрельбы и выбор типа снаряда из двух патронных ящиков, снаряженных бронебойными и осколочно-фугасными снарядами, что позволило на 30% повысить эффективность поражения бронированных и воздушных целей. Пушка имеет возможность перемещаться в вертикальной и горизонтальной плоскостях, выдерживая направления стрельбы.
Особенно тщательно разработаны элементы защиты пилота и топливной системы. Пилот Ка-50 размещен в полностью бронированной кабине и имеет возможность катапультироваться при любой скорости и высоте. Особенности размещения топливной системы исключают возможность возникновения пожара при аварийной жесткой посадке. Вернолет способен продолжать полет на одном двигателе при пожаре другого.
Ка-50, выполнивший свой первый полет летом 1982 г., по мнению специалистов ВВС, а так же зарубежных экспертов - не просто хорошая машина, это новое направление в вертолетостроении и тактике армейской авиации. И не случайно он был принят на вооружение армии России, как вертолет XXI века.

История:

Ка-50 (Hokum A по классификации НАТО, известен под именем «Чёрная акула») — советский/российский боевой одноместный ударный вертолёт, предназначенный для поражения бронетанковой и механизированной техники, воздушных целей и живой силы на поле боя.

Вертолёт, разработанный ОКБ Камова под руководством главного конструктора Сергея Викторовича Михеева, принят на вооружение в 1995 году.

Серийное производство прекращено с января 2009 года[1], в дальнейшем планируется производство только его обновлённой двухместной модификации — Ка-52 ";
            }
        }


        protected override string FullNameEng
        {
            // Every name getter here uses the upper-case KA prefix, as Ka52Data does.
            get { return "KA-50 Black Shark"; }
        }


        protected override string FullNameRus
        {
            // The designation part is identical to FullNameEng, and only the part after it
            // changes.
            get { return "KA-50 Черная Акула"; }
        }


        protected override string ShortNameEng
        {
            get { return "KA-50"; }
        }


        protected override string ShortNameRus
        {
            get { return "KA-50"; }
        }

    }
}
