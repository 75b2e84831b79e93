/*
 * Supplies one helicopter model's fixed combat limits, damage values, bonus percentages, engine
 * sound, rotor axes, model tag, Product entry and English and Russian text, by overriding members
 * of HelicopterModelTypeDataBase. The class has no fields. Each number and vector getter returns a
 * literal on every read, so all instances report the same values. EngineSound instead looks up
 * CommonGameObject.Instance each time it is read, so that instance must exist by then. The name
 * and description getters are protected, so code outside the class hierarchy does not read them
 * directly.
 */
using Assets.Resources.Objects.Helicopters.Scripts;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Ah64Data: HelicopterModelTypeDataBase
    {
        /// <summary>
        /// This is 85 per hit, against 30 for RocketDamage. Ka50Data and Ka52Data return 80 and
        /// At99Data returns 120.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get { return 85; }
        }

        /// <summary>
        /// In Unity, Vector3.forward is (0, 0, 1). Of these model classes, only this one overrides
        /// BackRotorAxis, so every other model gets whatever the base class returns for it.
        /// </summary>
        public override UnityEngine.Vector3 BackRotorAxis
        {
            get { return UnityEngine.Vector3.forward; }
        }


        public override int BulletDamage
        {
            get { return 9; }
        }


        /// <summary>
        /// The singleton is read on every access and the clip is not cached. If
        /// CommonGameObject.Instance is null at that moment, the getter throws
        /// NullReferenceException.
        /// </summary>
        public override UnityEngine.AudioClip EngineSound
        {
            get { return CommonGameObject.Instance.EngineAh64; }
        }


        /// <summary>
        /// The value is 20, equal to MoneyBonusInPercentage. The two bonuses match in every model
        /// class here.
        /// </summary>
        public override int ExperienceBonusInPercentage
        {
            get { return 20; }
        }


        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Ah64; }
        }


        /// <summary>
        /// In Unity, Vector3.up is (0, 1, 0), which is at right angles to the forward vector
        /// returned as BackRotorAxis.
        /// </summary>
        public override UnityEngine.Vector3 MainRotorAxis
        {
            get { return UnityEngine.Vector3.up; }
        }


        public override int MaxAutoAimingRocketCount
        {
            get { return 7; }
        }


        /// <summary>
        /// This 260-bullet capacity is second only to At99Data's 300. The bullet damage of 9 ties
        /// with Ka52Data and is below At99Data's 12.
        /// </summary>
        public override int MaxBulletCount
        {
            get { return 260; }
        }


        /// <summary>
        /// The 250 hit points are below only At99Data's 320.
        /// </summary>
        public override int MaxHitPoints
        {
            get { return 250; }
        }


        /// <summary>
        /// Fifty rockets at 30 damage each sum to 1500, against Ka50Data's 50 × 35 = 1750.
        /// </summary>
        public override int MaxRocketCount
        {
            get { return 50; }
        }


        public override int MaxSpeed
        {
            get { return 260; }
        }


        public override int MoneyBonusInPercentage
        {
            get { return 20; }
        }


        /// <summary>
        /// The type is written fully qualified because its namespace is not imported at the top.
        /// </summary>
        public override Assets.Scripts.Utils.Price.Product Product
        {
            get { return Assets.Scripts.Utils.Price.Product.HelicopterAh64; }
        }


        public override int RocketDamage
        {
            get { return 30; }
        }


        /// <summary>
        /// Because the verbatim literal opens with a line break right after @", the returned text
        /// starts with a newline. The blank line inside is kept as a paragraph gap.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return @"
The Boeing AH-64 Apache is a four-blade, twin-engine attack helicopter with a tailwheel-type landing gear arrangement, and a tandem cockpit for a crew of two. The Apache was developed as Model 77 by Hughes Helicopters for the United States Army's Advanced Attack Helicopter program to replace the AH-1 Cobra. First flown on 30 September 1975, the AH-64 features a nose-mounted sensor suite for target acquisition and night vision systems. The Apache is armed with a 30-millimeter (1.2 in) M230 Chain Gun carried between the main landing gear, under the aircraft's forward fuselage. It has four hardpoints mounted on stub-wing pylons, typically carrying a mixture of AGM-114 Hellfire and Hydra 70 rocket pods. The AH-64 also features double- and triple-redundant aircraft systems to improve survivability for the aircraft and crew in combat, as well as improved crash survivability for the pilots.

The U.S. Army is the primary operator of the AH-64, however it has also become the primary attack helicopter of several nations it has been exported to, including Greece, Japan, Israel, the Netherlands and Singapore; as well as being produced under license in the United Kingdom as the AgustaWestland Apache. U.S. AH-64s have served in conflicts in Panama, Persian Gulf War, Kosovo War, Afghanistan, and Iraq. Israel has made active use of the Apache in its military conflicts in Lebanon and Gaza Strip, while two coalition allies have deployed their AH-64s in Afghanistan and Iraq.";
            }
        }


        /// <summary>
        /// This uses the same verbatim layout as DescriptionEng, with a leading newline, but it has
        /// three paragraphs and two blank lines between them.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return @"
«Боевое крещение» AH-64 состоялось в ходе американского вторжения в Панаму в декабре 1989 года. Полученный боевой опыт был достаточно символическим: в операции приняли участие всего 11 машин. Состоялось несколько успешных пусков ракет AGM-114. Потерь не было, три вертолёта получили лёгкие повреждения.

Более серьёзным испытанием стала операция «Буря в пустыне» в 1991 году. Именно «Апачи» сделали первые выстрелы этой войны, атаковав в ночь на 17 января две иракские радиолокационные станции в районе Багдада, представлявшие угрозу для коалиционной авиации над иракской столицей. Оба радара были уничтожены. В дальнейшем AH-64 приняли участие в ряде пограничных столкновений с иракскими войсками в период воздушной фазы кампании. 24 февраля началось наземное наступление Многонациональных сил; за четыре дня наземной войны AH-64 проявили себя как эффективное противотанковое средство. Также они выполняли непосредственную поддержку войск, иногда взаимодействуя с штурмовиками A-10. Потери оказались очень невысоки для такой масштабной операции — всего три вертолёта (в том числе один потерян от огня противника), причём один из них был потерян в наземном пожаре до начала боевых действий.

В ходе военной операции НАТО против Югославии в 1999 году эскадрилья AH-64 была переброшена в Албанию и предназначалась для поддержки возможного сухопутного наступления в Косово. Однако в конце апреля — начале мая два «Апача» были потеряны во время тренировочных полётов над Албанией, экипаж одного из них погиб. В конечном счёте AH-64 не приняли участия в боевых операциях. По утверждениям некоторых неофициальных сербских источников, около десятка «Апачей» были выведены из строя 26 апреля в результате налёта сербской авиации на авиабазу Ринас, однако сам факт проведения этой операции не подтверждается ни командованием НАТО, ни официальными сербскими представителями.";
            }
        }


        /// <summary>
        /// The full names keep the D suffix, and both short names return the identical designation.
        /// </summary>
        protected override string FullNameEng
        {
            get { return "AH-64D Apache"; }
        }


        protected override string FullNameRus
        {
            get { return "AH-64D Апач"; }
        }


        protected override string ShortNameEng
        {
            get { return "AH-64D"; }
        }


        protected override string ShortNameRus
        {
            get { return "AH-64D"; }
        }

    }
}
