/*
 * Defines a helicopter model whose weapon numbers match As332Data's: auto-aiming rocket damage 65,
 * bullet damage 6, four auto-aiming rockets, 35 rockets at 25 damage. Against that class it has 10
 * more hit points (170 against 160), 30 fewer bullets (200 against 230), a speed 10 lower (230
 * against 240) and 0 for both bonuses. Every value comes from a getter overriding
 * HelicopterModelTypeDataBase. The rotor axes are inherited, and EngineSound reads
 * CommonGameObject.Instance on each access. The display strings returned below do not contain the
 * Csh2 tag used by the class, the HelicopterModelType member and the Product member, so searching
 * for one does not turn up the other.
 */
using Assets.Resources.Objects.Helicopters.Scripts;


namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class Csh2Data: HelicopterModelTypeDataBase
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
            // This reads the same EngineMd500 member as Ch14Data.
            get { return CommonGameObject.Instance.EngineMd500; }
        }


        public override int ExperienceBonusInPercentage
        {
            get { return 0; }
        }


        public override HelicopterModelType HelicopterModelType
        {
            get { return HelicopterModelType.Csh2; }
        }


        public override int MaxAutoAimingRocketCount
        {
            get { return 4; }
        }


        public override int MaxBulletCount
        {
            get { return 200; }
        }


        /// <summary>
        /// At 170, this is ten more than As332Data and Ch14Data.
        /// </summary>
        public override int MaxHitPoints
        {
            get { return 170; }
        }


        public override int MaxRocketCount
        {
            get { return 35; }
        }


        public override int MaxSpeed
        {
            get { return 230; }
        }


        public override int MoneyBonusInPercentage
        {
            get { return 0; }
        }


        /// <summary>
        /// Product.HelicopterCsh2 and HelicopterModelType.Csh2 carry this class's tag, and none of
        /// the name or description strings below contain it.
        /// </summary>
        public override Assets.Scripts.Utils.Price.Product Product
        {
            get { return Assets.Scripts.Utils.Price.Product.HelicopterCsh2; }
        }


        public override int RocketDamage
        {
            get { return 25; }
        }


        protected override string DescriptionEng
        {
            get
            {
                // This holds four paragraphs separated by blank lines. Every quoted name is
                // written with doubled quotes, which the verbatim literal turns into single quote
                // characters.
                return @"
Helicopter CSH-2 ""Royvalk"" is made of now-classic single-rotor helicopter gunships for the scheme with a four-bladed propeller, five-blade tail rotor, swept wings of small aspect ratio and tandem cockpit. Emphasis is placed on the massive filters on air intakes of engines, their protection against ingress of mineral sands, which abound in the soil in southern Africa. 

Surveillance-attack system (OPS) TDATS provides all-weather capability of a helicopter. It consists of thermal, low-level TV camera and laser rangefinder-designator. Data can be transferred to private digital links in real time to other helicopters, ""Royvalk"" or a military command centers. 

The helicopter is armed with an automatic 20-mm cannon GA-1 ""Retler"" installed on the ventral turret. It is interesting to note that the gun is GA-1 - it is nothing like a modified German gun in South Africa MG.151, - the standard weapon of German fighter planes from World War II. Representatives of the firm's ""Atlas"" claim that due to the low level of vibration of the helicopter shooting the bow of the gun has a very high accuracy with a single shot can hit a single soldier. However, it should be noted removal of a large gun barrel when firing the flash can blind the sensors OPS. 

Six underwing pylons can be used for the suspension of various weapons: containers with 1848 mm HVP, ATGM national development ""Mokopa"" with a laser or radar-guided, guided missiles ""air - air"" V3B ""kukri"" produced by South African or American, ""Sidewinder."" The control system has two arms of computing devices, each of which serves one of the weapons wing panels.";
            }
        }


        protected override string DescriptionRus
        {
            get
            {
                // The layout matches the English text: four paragraphs and doubled quotes around
                // each quoted name.
                return @"
Вертолет CSH-2 ""Ройвалк"" выполнен по ставшей классической для боевых вертолетов одновинтовой схеме с четырехлопастным несущим винтом, пятилопастным рулевым винтом, стреловидным крылом малого удлинения и тандемной кабиной экипажа. Обращают на себя внимание массивные фильтры на воздухозаборниках двигателей, предохраняющие их от попадания минерального песка, которым изобилуют почвы на юге Африки.

Обзорно-прицельная система (ОПС) TDATS обеспечивает всепогодность применения вертолета. В ее состав входят тепловизор, низкоуровневая телевизионная камера и лазерный дальномер-целеуказатель. Данные могут передаваться по закрытой цифровой линий связи в реальном масштабе времени другим вертолетам ""Ройвалк"" либо на армейские командные пункты.

Вертолет вооружен автоматической 20-мм пушкой GA-1 ""Рэтлер"", установленной на подфюзеляжной турели. Интересно отметить, что пушка GA-1 - это не что иное, как модифицированная в ЮАР немецкая пушка MG.151, - стандартное оружие германских истребителей времен второй мировой войны. Представители фирмы ""Атлас"" заявляют, что благодаря низкому уровню вибраций носовой части вертолета стрельба из пушки имеет очень высокую точность: с одного выстрела можно поразить одиночного солдата. Однако необходимо отметить большой вынос ствола пушки -вспышки при стрельбе могут ослепить датчики ОПС.

Шесть подкрыльевых пилонов могут использоваться для подвески разнообразного вооружения: контейнеров с 1848-мм HVP, ПТУР национальной разработки ""Мокопа"" с лазерным или радиолокационным наведением, УР класса ""воздух - воздух"" V3B ""Кукри"" производства ЮАР или американских ""Сайдуиндеров"". В системе управления оружием имеются два вычислительных устройства, каждое из которых обслуживает оружие одной из консолей крыла.";
            }
        }


        protected override string FullNameEng
        {
            get { return "Denel AH-2 Rooivalk"; }
        }


        protected override string FullNameRus
        {
            // Only the last word differs from FullNameEng. Both short names keep the prefix and
            // model number unchanged.
            get { return "Denel AH-2 Пустельга"; }
        }


        protected override string ShortNameEng
        {
            get { return "Denel AH-2"; }
        }


        protected override string ShortNameRus
        {
            get { return "Denel AH-2"; }
        }

    }
}
