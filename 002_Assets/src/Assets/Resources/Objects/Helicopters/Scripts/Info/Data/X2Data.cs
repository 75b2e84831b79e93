/*
 * Supplies the fixed stats, price product and localized text for the X2 model. Every value is
 * constant, so each instance returns the same numbers. The rotor axis overrides return the same
 * vectors as the base defaults. MaxEnergy, the upgrade increments and crosshair correction are
 * inherited unchanged. The engine sound is the only member that depends on outside state.
 */
using Assets.Scripts.Utils.Price;
using UnityEngine;
namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    public class X2Data : HelicopterModelTypeDataBase
    {
        /// <summary>
        /// Holds no state; all values come from the property getters.
        /// </summary>
        public X2Data()
        {
        }

        /// <summary>
        /// Damage dealt by one auto-aiming rocket before any upgrade. For bots this value is passed
        /// on without the random bonus that HelicopterInfoHelper adds to the other damage stats.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get
            {
                return 110;
            }
        }

        /// <summary>
        /// Same value as the base default, so X2 keeps the default rotor orientation.
        /// </summary>
        public override Vector3 BackRotorAxis
        {
            get
            {
                return Vector3.up;
            }
        }

        /// <summary>
        /// Base bullet damage. For bots, HelicopterInfoHelper adds a random bonus on top of this
        /// value.
        /// </summary>
        public override int BulletDamage
        {
            get
            {
                return 12;
            }
        }

        /// <summary>
        /// Read from the shared CommonGameObject instance on each access. It reuses the clip stored
        /// in the member named EngineKa58, the same name as the Ka58 model type.
        /// </summary>
        public override AudioClip EngineSound
        {
            get
            {
                return CommonGameObject.Instance.EngineKa58;
            }
        }

        /// <summary>
        /// X2 gives no experience bonus and, further down, no money bonus. These per-model
        /// percentages are separate from the Xp and Silver multipliers in HelicopterBoosts.
        /// </summary>
        public override int ExperienceBonusInPercentage
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Identifies the model that these data describe.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get
            {
                return HelicopterModelType.X2;
            }
        }

        public override Vector3 MainRotorAxis
        {
            get
            {
                return Vector3.forward;
            }
        }

        /// <summary>
        /// Ammo capacities. HelicopterInfo clamps the current counts to these values and refills
        /// them to these values on reset.
        /// </summary>
        public override int MaxAutoAimingRocketCount
        {
            get
            {
                return 10;
            }
        }

        public override int MaxBulletCount
        {
            get
            {
                return 300;
            }
        }

        /// <summary>
        /// Starting hit points before upgrades. For the current pilot, the value also goes through
        /// HitPointsHelper and is scaled by wear in HelicopterInfoHelper.
        /// </summary>
        public override int MaxHitPoints
        {
            get
            {
                return 290;
            }
        }

        public override int MaxRocketCount
        {
            get
            {
                return 60;
            }
        }

        /// <summary>
        /// Base top speed. For a bot without a speed bonus, HelicopterInfo.MaxVerticalSpeed would
        /// be 330 / 3 = 110.
        /// </summary>
        public override int MaxSpeed
        {
            get
            {
                return 330;
            }
        }

        public override int MoneyBonusInPercentage
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Links the model to its price entry. Cost, CostInGold and IsGold in the base class all
        /// resolve through this value.
        /// </summary>
        public override Product Product
        {
            get
            {
                return Product.HelicopterX2;
            }
        }

        public override int RocketDamage
        {
            get
            {
                return 45;
            }
        }

        /// <summary>
        /// Starts with a CRLF line break. It is shown through Description whenever the language is
        /// English or has no case of its own.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return "\r\nFrom most current models of helicopters X2 differs in realization of by-wire control system, the two rotors (four blades each), rotating in the opposite direction to each other. Screw design is much easier to manage the aircraft, allowing the tail rotor of X2 to overclock to very high velocities. All three screws at the Sikorsky X2 are driven by a turboshaft engine - LHTEC T800-LHT-801, 1300–1800 shp (1000–1340 kW). X2 flies at a speed of 250 knots (290 mph; 460 km/h) in level flight, an unofficial speed record for a helicopter.";
            }
        }

        /// <summary>
        /// Shown only when the profile language is Russian. Paragraphs are separated by CRLF line
        /// breaks.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return "\r\nВ 2009 году фирма Sikorsky Aircraft доставив в летно-испытательный центр в Уэст-Палм-Биче (шт. Флорида) экспериментальный скоростной вертолет Х2, приступила к выполнению основной программы летных испытаний. До этого вертолет выполнял полеты на заводе фирмы. Первый полет вертолет Х2, оснащенный соосным несущим винтом с жестким креплением лопастей и толкающим пятилопастным воздушным винтом, совершил еще в августе 2008 г. К моменту доставки в Уэст-Палм-Бич вертолет налетал 15 ч, выполняя полеты на режимах висения и горизонтальные полеты с небольшой скоростью. На заключительном этапе заводских испытаний включался толкающий воздушный винт. Однако максимальная скорость не превышала 100 км/ч. \r\nНадо отметить, что попытки создания скоростных вертолетов предпринимались и ранее, однако прирост летных характеристик при этом сводился на нет усложнением и удорожанием конструкции.\r\nДействительно, при всех своих колоссальных достоинствах современные вертолеты значительно уступают по скорости полета самолетам сравнимой мощности, размеров и грузоподъемности. В то время как самолеты давно преодолели звуковой барьер, скорость серийных вертолетов не превышает в лучшем случае 315-320 км/ч. Мировой рекорд скорости для вертолетов, по правилам ФАИ, был установлен 11 августа 1986 г. в полете над Гластонбери, гр. Сомерсет, Великобритания. На используемом для демонстрационных полетов вертолете марки Westland Linx они показали среднюю скорость 400,87 км/ч.\r\nКомпания Sikorsky предложила иное решение проблемы падения подъемной силы - концепцию опережающей лопасти, по-английски она обозначается сокращением АВС.\r\nВертолет с технологией ABC может спокойно продолжить разгон - даже после того как подъемная сила на отступающей стороне исчезнет, на наступающей она будет продолжать расти. Концепция уже доказала свою жизнеспособность на экспериментальном вертолете Sikorsky S-69. С помощью двух реактивных двигателей, создающих горизонтальную тягу, аппарат разогнался до 518 км/ч, опираясь на подъемную силу наступающих лопастей соосного винта.\r\nКогда законцовки лопастей вертолета приближаются к скорости звука, сопротивление вращению резко возрастает. Это может стать следующим скоростным пределом для вертолета. Скорость вращения несущих роторов Sikorsky X2 автоматически снижается, начиная со скорости 390 км/ч. На максимальной скорости, а это 474 км/ч, замедление составит 20%. Тот факт, что скорость горизонтального полета не определяется несущими винтами и подъемная сила используется максимально эффективно, позволяет роторам вращаться очень медленно, а вертолету - лететь очень быстро.\r\nСистема управления Sikorsky X2 - электродистанционная (Fly-by-Wire). Ни один из органов управления не имеет механической связи с исполнительными механизмами - пилот лишь отдает команды компьютеру, управляющему сервоприводами. Электронное управление позволило реализовать систему активного подавления вибраций, интеллектуальное управление шагом и скоростью вращения роторов, единую систему контроля технического состояния машины, простой переход на авторотацию в случае отказа двигателя. Все винты приводятся в движение одним турбовальным мотором LHTEC T800 мощностью свыше 1000 кВт. Общий шаг регулируется электроприводами, встроенными во втулки бесшарнирных несущих винтов. Кстати, сами винты сделаны из композитных материалов и отличаются улучшенным соотношением подъемной силы к сопротивлению за счет инновационной формы и профиля. Втулка соосного винта X2 будет заключена в аэродинамический обтекатель, который значительно снижает аэродинамическое сопротивление машины на скоростях свыше 400 км/ч.";
            }
        }

        /// <summary>
        /// The full name is the same in both languages.
        /// </summary>
        protected override string FullNameEng
        {
            get
            {
                return "Sikorsky X2";
            }
        }

        protected override string FullNameRus
        {
            get
            {
                return "Sikorsky X2";
            }
        }

        /// <summary>
        /// The short name is also the same in both languages.
        /// </summary>
        protected override string ShortNameEng
        {
            get
            {
                return "X2";
            }
        }

        protected override string ShortNameRus
        {
            get
            {
                return "X2";
            }
        }
    }
}
