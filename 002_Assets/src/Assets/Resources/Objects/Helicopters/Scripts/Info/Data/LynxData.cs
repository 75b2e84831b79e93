/*
 * Describes the Westland Lynx as a fixed set of overrides: low-to-middle combat numbers, its enum
 * value and shop product, a shared engine clip and long English and Russian descriptions. The
 * getters hold no state. EngineSound is the only one that reads outside the class, fetching from
 * CommonGameObject.Instance each time. Because nothing is cached or initialized, an instance can
 * be created with the empty constructor and read in any order.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	public class LynxData : HelicopterModelTypeDataBase {
		/// <summary>
		/// At full load, 35 unguided rockets at 22 damage each give 770, 4 guided rockets at 60
		/// give 240, and 220 rounds at 6 give 1320.
		/// </summary>
		public override int MaxRocketCount {
			get {
				return 35;
			}
		}

		/// <summary>
		/// 4 guided rockets is the second-lowest cap among these models, above the MD500's 3.
		/// </summary>
		public override int MaxAutoAimingRocketCount {
			get {
				return 4;
			}
		}

		public override int RocketDamage {
			get {
				return 22;
			}
		}

		public override int AutoAimingRocketDamage {
			get {
				return 60;
			}
		}

		/// <summary>
		/// 220 rounds matches Mi24Data, but each round here does 6 damage rather than 7, so a full
		/// load is 1320 against 1540.
		/// </summary>
		public override int MaxBulletCount {
			get {
				return 220;
			}
		}

		public override int BulletDamage {
			get {
				return 6;
			}
		}

		/// <summary>
		/// 160 hit points, just above the MD500's 150 and below the Mi-24's 210.
		/// </summary>
		public override int MaxHitPoints {
			get {
				return 160;
			}
		}

		/// <summary>
		/// No experience or money bonus; both percentages are 0, as in the other model classes
		/// shown.
		/// </summary>
		public override int ExperienceBonusInPercentage {
			get {
				return 0;
			}
		}

		public override int MoneyBonusInPercentage {
			get {
				return 0;
			}
		}

		/// <summary>
		/// 240 is the same top speed as Mi24Data and 10 above the MD500.
		/// </summary>
		public override int MaxSpeed {
			get {
				return 240;
			}
		}

		/// <summary>
		/// The enum value and Product identify this model, so a copied class that keeps these two
		/// lines would collide with the Lynx entry.
		/// </summary>
		public override HelicopterModelType HelicopterModelType {
			get {
				return HelicopterModelType.Lynx;
			}
		}

		public override Product Product {
			get {
				return Product.HelicopterLynx;
			}
		}

		/// <summary>
		/// Returns the EngineMd500 clip, so the Lynx shares its engine sound with Md500Data.
		/// </summary>
		public override AudioClip EngineSound {
			get {
				return CommonGameObject.Instance.EngineMd500;
			}
		}

		public LynxData() {
		}

		/// <summary>
		/// The short name is the Latin "Lynx" in both languages. Only the Russian full name is
		/// written in Cyrillic.
		/// </summary>
		protected override string ShortNameEng {
			get {
				return "Lynx";
			}
		}

		protected override string ShortNameRus {
			get {
				return "Lynx";
			}
		}

		protected override string FullNameEng {
			get {
				return "Westland Lynx";
			}
		}

		protected override string FullNameRus {
			get {
				return "Уэстленд Линкс";
			}
		}

		protected override string DescriptionEng {
			get {
				// A single long literal that opens with a CRLF and uses a CRLF pair for its one
				// paragraph break. Any edit has to keep the escaped quotes around the nicknames.
				return "\r\nThe appearance of a British helicopter \"Lynx\" is not amazing: the typical civilian car, something reminiscent of the widespread \"civilian\" helicopters firmyBell. There is no aggression in him America's \"Apache\" or Mi-24. Meanwhile, the \"Links\" - that military aid. Repeated attempts to firm Westland \"attach\" it to the civil service did not have much success. Battle \"Lynx\" with \"civil\" appearance became the hallmark of the British helicopter industry, and its naval version - one of the most popular in the world ship-based helicopters. \r\n\r\nBS.360 engine power when testing was less than estimated, that did not stop the helicopter reach the speed of 302 km / h All four prototypes were built in the multi-purpose version for the Army, in ski gear and had an incomplete set of equipment. With two helicopters in the tests there were serious flight accidents. The first prototype of a fire engine made an emergency landing. After the restoration was demonstrated at the air show Farnborough 72. August 29, 1974 On the airfield Yovila fell from a height of 18 m and the fourth prototype helicopter. The accident occurred due to the destruction of the gear due to lack of lubrication. Helicopter canceled. The fifth prototype first flew on April 12, 1972 th, was a full-fledged military option, designed for the British Army. He was given the designation of the Academy of Sciences Mk.1. The helicopter was painted not for the bright decorative colors, and had a camouflage color. The following seven experimental machines were intended for testing in conjunction with the military.";
			}
		}

		protected override string DescriptionRus {
			get {
				// The Russian text follows the same two-paragraph layout as the English, with a
				// leading CRLF and one CRLF pair between paragraphs.
				return "\r\nВнешний вид британского вертолета \"Линкс\" не поражает воображение: типичная гражданская машина, чем-то напоминающая широко распространенные \"цивильные\" геликоптеры фирмыБелл. Нет в нем агрессивности американского \"Апача\" или Ми-24. Между тем \"Линкс\" - именно боевой аппарат. Неоднократные попытки фирмы Уэстленд \"пристроить\" его на гражданскую службу особого успеха не имели. Боевой \"Линкс\" с \"гражданской\" внешностью стал визитной карточкой британского вертолетостроения, а его морской вариант - один из самых распространенных в мире вертолетов корабельного базирования.\r\n\r\nМощность двигателей BS.360 при испытаниях оказалась меньше расчетной, что не помешало вертолету достигнуть скорости 302 км/ч. Все четыре опытных образца были построены в многоцелевом варианте для сухопутных войск, на лыжном шасси и имели неполный комплект оборудования. С двумя вертолетами в ходе испытаний произошли серьезные летные происшествия. Первый опытный экземпляр из-за пожара двигателя совершил вынужденную посадку. После восстановления демонстрировался на авиасалоне Фарнборо-72. 29 августа 1974-го над аэродромом Йовила упал с высоты 18 м и четвертый опытный вертолет. Авария произошла из-за разрушения редуктора вследствие недостатка смазки. Вертолет списали. Пятый прототип, совершивший первый полет 12 апреля 1972-го, представлял собой полноценный боевой вариант, разработанный для армии Великобритании. Ему присвоили обозначение АН Мк.1. Вертолет был покрашен уже не в яркие декоративные цвета, а имел камуфляжную окраску. Следующие семь опытных машин предназначались для испытаний совместно с военными.";
			}
		}
	}
}
