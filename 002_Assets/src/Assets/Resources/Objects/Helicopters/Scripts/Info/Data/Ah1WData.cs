/*
 * Supplies the fixed combat stats, capacity limits, bonuses, product entry, engine sound and
 * English and Russian texts for the Ah1W model by overriding HelicopterModelTypeDataBase
 * properties. The class has no fields, and every getter computes its answer on each read. Most
 * getters return literals; only EngineSound reads shared state. The damage helpers in
 * HelicopterUtils.cs read AutoAimingRocketDamage and BulletDamage through
 * HelicopterModelTypeDataFactory and use them as the base that upgrade bonuses are added to.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data
{
    /// <summary>
    /// Has no fields of its own, so any number of instances give identical answers.
    /// </summary>
    public class Ah1WData : HelicopterModelTypeDataBase
    {
        public Ah1WData()
        {
        }

        /// <summary>
        /// Base damage before upgrades. AutoAimingRocketHelper adds the cumulative upgrade bonuses
        /// to it, so at Level2 the full value is 75 plus the Level1 bonus plus the Level2 bonus.
        /// </summary>
        public override int AutoAimingRocketDamage
        {
            get
            {
                return 75;
            }
        }

        /// <summary>
        /// Base bullet damage. BulletHelper adds bonuses in the same cumulative way, so at Level1
        /// the full value is 7 plus the Level1 bonus.
        /// </summary>
        public override int BulletDamage
        {
            get
            {
                return 7;
            }
        }

        /// <summary>
        /// Reads the clip from the CommonGameObject.Instance singleton on every access instead of
        /// keeping a copy. That singleton must therefore be set up before this getter is called.
        /// </summary>
        public override AudioClip EngineSound
        {
            get
            {
                return CommonGameObject.Instance.EngineAh1W;
            }
        }

        public override int ExperienceBonusInPercentage
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Reports Ah1W, the enum value that the HelicopterUtils loaders map to the heli_ah1w asset
        /// paths.
        /// </summary>
        public override HelicopterModelType HelicopterModelType
        {
            get
            {
                return HelicopterModelType.Ah1W;
            }
        }

        /// <summary>
        /// Capacity limits, not damage: 5 auto-aiming rockets, 230 bullets and 45 rockets.
        /// </summary>
        public override int MaxAutoAimingRocketCount
        {
            get
            {
                return 5;
            }
        }

        public override int MaxBulletCount
        {
            get
            {
                return 230;
            }
        }

        public override int MaxHitPoints
        {
            get
            {
                return 200;
            }
        }

        public override int MaxRocketCount
        {
            get
            {
                return 45;
            }
        }

        public override int MaxSpeed
        {
            get
            {
                return 260;
            }
        }

        public override int MoneyBonusInPercentage
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// Links this model to its purchasable entry in the Product enum from the Price utilities.
        /// </summary>
        public override Product Product
        {
            get
            {
                return Product.HelicopterAh1W;
            }
        }

        public override int RocketDamage
        {
            get
            {
                return 30;
            }
        }

        /// <summary>
        /// This is a verbatim string. The line break right after the opening @ and quote becomes a
        /// leading newline in the text, and each doubled quote produces one quote character. The
        /// property is protected, so only this class hierarchy can read it.
        /// </summary>
        protected override string DescriptionEng
        {
            get
            {
                return @"
The Bell AH-1 SuperCobra is a twin-engine attack helicopter based on the US Army's AH-1 Cobra.The AH-1 Cobra was developed in the mid-1960s as an interim gunship for the U.S. Army for use in Vietnam. The Cobra shared the proven transmission, rotor system, and the T53 turboshaft engine of the UH-1 ""Huey"". By June 1967, the first AH-1G HueyCobras had been delivered. Bell built 1,116 AH-1Gs for the U.S. Army between 1967 and 1973, and the Cobras chalked up over a million operational hours in Vietnam.

The U.S. Marine Corps was very interested in the AH-1G Cobra, but preferred a twin-engined version for improved safety in over-water operations, and also wanted a more potent turret-mounted weapon. At first, the Department of Defense had balked at providing the Marines with a twin-engined version of the Cobra, in the belief that commonality with Army AH-1Gs outweighed the advantages of a different engine fit. However, the Marines won out and awarded Bell a contract for 49 twin-engined AH-1J SeaCobras in May 1968. As an interim measure, the U.S. Army passed on 38 AH-1Gs to the Marines in 1969. The AH-1J also received a more powerful gun turret. It featured a three barrel 20 mm XM197 cannon that was based on the six barrel M61 Vulcan cannon.";
            }
        }

        /// <summary>
        /// Russian counterpart of DescriptionEng, with the same leading newline and doubled-quote
        /// rules.
        /// </summary>
        protected override string DescriptionRus
        {
            get
            {
                return @"
Описание:

Предназначен для эскортирования десантно-транспортных вертолетов, подавления сил противника в зоне высадки, противотанковых операций, огневой поддержки, поиска и целеуказания, огневой разведки, а также борьбы с вертолетами и малоскоростными самолетами.
Вертолет одновинтовой схемы, с рулевым винтом, цельнометаллическим фюзеляжем типа полумонокок, со среднерасположенным крылом (на каждом по четыре узла подвески вооружения), двумя газотурбинными двигателями и лыжным шасси. Кабина экипажа, как и на предыдущих вертолетах серии АН-1, двухместная (стрелок сидит спереди, летчик - сзади). Сиденья, боковые панели и наиболее ответственные элементы конструкции бронированы. Электронное оборудование управления вооружением размещено в отсеке под носовой частью. Горизонтальное оперение находится на хвостовой балке впереди вертикального стреловидного оперения, на котором расположен двухлопастной рулевой винт. Возможна установка колес для рулежки по земле.
Силовая установка состоит из двух газотурбинных двигателей мощностью по 1625 л. с., установленных сверху фюзеляжа в горизонтальном положении и имеющих боковые воздухозаборники. Сопла имеют эжекторные устройства, снижающие температуру отработанного воздуха, что уменьшает ИК заметность вертолета. Топливная система состоит из двух баков (общая емкость около 1150 л), расположенных в фюзеляже. Возможна подвеска двух дополнительных топливных баков различной емкости.
Радиоэлектронное оборудование включает средства связи, навигационное оборудование (без РЛС) и системы опознавания.
Вертолет оснащен электрической универсальной турельной системой с трехствольной пушкой М-197 (калибр 20 мм, скорострельность 675 выстр./мин). Управление турелью осуществляется первым или вторым летчиком посредством нашлемного прицела или прицельного устройства в комплекте ракетного вооружения.
В противотанковом варианте вертолет может быть вооружен 8 ПТУР ""Тоу"" или ""Хеллфайр"", в варианте для ведения воздушного боя - УР АIМ-9Ь ""Сайдуиндер"" или ""Стингер"". Предусматривается также подвеска двух контейнеров с пушками калибра 20 мм, НУР FFAR калибра 70 мм или НУР ""Зуни"" калибра 127 мм. Комплект вооружения вертолета дополняется автоматами рассеивания дипольных отражателей АLЕ 39 и трассеров SU 44, а также дымовых шашек.

История:

Разработан на базе вертолета АН-1Т ""СиКобра"" и является наиболее совершенной машиной из серии двухдвигательных вертолетов АН-1, в которую вошли также вертолеты АН-1J и вышеназванный АН-1Т. Первый полет совершил 16 ноября 1983 г. Первый серийный вертолет АН-1W поставлен в марте 1986 г. для корпуса морской пехоты США. Для продления срока службы возможна модернизация вертолета в следующие модификации:
АН-1W IWS - модификация вертолета с новой кабиной экипажа, усовершенствованной ЭВМ, цифровой картой и цветными многоцелевыми дисплеями для уменьшения загрузки летчика
АН-1ВW - модификация АН-1W с четырехлопастным несущим винтом, причем две лопасти могут складываться, и новой втулкой от вертолета Белл 412. Первый полет совершил 24 января 1989 г. Взлетная масса увеличена до 7620 кг, непревышаемая скорость - до 370 км/ч, максимальная скорость - до 315 км/ч, максимальная крейсерская скорость - до 297 км/ч.
АН-1W ""Веном"" - развитие вертолета АН-1ВW в соответствии с требованиями к боевому вертолету для вооруженных сил Великобритании. Снабжен вооружением для эксплуатации в условиях плохой видимости, ночью и для автономной навигации.";
            }
        }

        /// <summary>
        /// Names come in English and Russian pairs like the descriptions.
        /// </summary>
        protected override string FullNameEng
        {
            get
            {
                return "AH 1W Super Cobra";
            }
        }

        protected override string FullNameRus
        {
            get
            {
                return "AH 1W Супер Кобра";
            }
        }

        /// <summary>
        /// Both short names hold the same text, so the short name does not change with language.
        /// </summary>
        protected override string ShortNameEng
        {
            get
            {
                return "AH 1W";
            }
        }

        protected override string ShortNameRus
        {
            get
            {
                return "AH 1W";
            }
        }
    }
}
