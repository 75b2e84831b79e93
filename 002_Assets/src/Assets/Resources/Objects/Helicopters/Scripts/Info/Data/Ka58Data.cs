/*
 * Supplies the KA-58 model's fixed combat stats, shop product, enum identity, engine sound and
 * English and Russian display texts by overriding members of HelicopterModelTypeDataBase. Every
 * getter except EngineSound returns a literal. EngineSound reads the shared CommonGameObject
 * singleton each time it is called. The class has no fields and its constructor is empty, so every
 * instance behaves the same and no setup or call order is needed before reading it.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	public class Ka58Data : HelicopterModelTypeDataBase {
		/// <summary>
		/// The caps and damages combine into a full-load figure: 65 unguided rockets at 40 damage
		/// each give 2600, 10 guided rockets at 100 give 1000, and 300 rounds at 10 give 3000.
		/// </summary>
		public override int MaxRocketCount {
			get {
				return 65;
			}
		}

		public override int MaxAutoAimingRocketCount {
			get {
				return 10;
			}
		}

		public override int RocketDamage {
			get {
				return 40;
			}
		}

		public override int AutoAimingRocketDamage {
			get {
				return 100;
			}
		}

		public override int MaxBulletCount {
			get {
				return 300;
			}
		}

		public override int BulletDamage {
			get {
				return 10;
			}
		}

		/// <summary>
		/// Gives 300 hit points. This happens to equal MaxBulletCount, but the two literals are
		/// independent, so changing one does not change the other.
		/// </summary>
		public override int MaxHitPoints {
			get {
				return 300;
			}
		}

		/// <summary>
		/// Both bonus percentages are 0 for this model, as they are for every model class shown
		/// alongside it.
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

		public override int MaxSpeed {
			get {
				return 290;
			}
		}

		/// <summary>
		/// Each class returns its own enum value, which is what tells this data object apart from
		/// the other model classes. Product comes from the Price namespace and ties the model to
		/// its shop entry.
		/// </summary>
		public override HelicopterModelType HelicopterModelType {
			get {
				return HelicopterModelType.Ka58;
			}
		}

		public override Product Product {
			get {
				return Product.HelicopterKa58;
			}
		}

		/// <summary>
		/// The value is looked up on every read rather than stored, so it is whatever clip
		/// CommonGameObject.Instance holds at that moment. Ka85Data returns this same EngineKa58
		/// clip.
		/// </summary>
		public override AudioClip EngineSound {
			get {
				return CommonGameObject.Instance.EngineKa58;
			}
		}

		public Ka58Data() {
		}

		/// <summary>
		/// The name and description properties are protected, so outside code sees them only
		/// through members of the base class. The short name is the same in both languages.
		/// </summary>
		protected override string ShortNameEng {
			get {
				return "KA-58";
			}
		}

		protected override string ShortNameRus {
			get {
				return "KA-58";
			}
		}

		protected override string FullNameEng {
			get {
				return "KA-58 Black Ghost";
			}
		}

		protected override string FullNameRus {
			get {
				return "KA-58 Черный призрак";
			}
		}

		/// <summary>
		/// Starts with a CRLF, which gives a leading blank line, uses CRLF pairs to break
		/// paragraphs and the weapons list, and ends with two more. The Russian text ends without
		/// trailing breaks.
		/// </summary>
		protected override string DescriptionEng {
			get {
				return "\r\nThe newest ``invisible`` Russian helicopter, manufactured using stealth technology. At the same time, the use of composed materials and a concealed weapons mount improves the helicopter`s responsiveness, and the use of an internal mount and shortened external pylons makes it possible to carry on board about two metric tons of weapons, including a guided ground missile system, air-to-ground rocket launcher, and anti-aircraft missile systems.The helicopter differs from previous models by its higher maximum speed, its precision aiming equipment for its on-board artillery system, and its increased maneuverability and responsiveness. Maximum speed is achieved when the external pylons for hung equipment are removed.\r\n\r\nWeaponry (6 mounts, 2 of them internal):\r\n- built-in 30mm 2A42M cannon\r\n- Vikhr guided anti-tank rocket\r\n- Igla-V rocket launcher\r\n- Kh-29T rocket launcher\r\n- S-8 unguided folding-fin rocket\r\n\r\n";
			}
		}

		protected override string DescriptionRus {
			get {
				return "\r\nНовейший  из Российских`` вертолетов -невидимок``, изготовленный с использованием технологии \"стелс\". \r\nВ то же время, использование композиционных материалов и скрытого оружия  серьезно  улучшает характеристики управления вертолета и использование внутреннего монтажа и сокращения  внешних пилонов позволяет иметь на борту около двух тонн оружия, в том числе  РК, класса \"воздух-земля\" ракетная установка, и зенитно-ракетные системы воздух-воздух.\r\nВертолет отличается от предыдущих моделей более высокой максимальной скоростью, точности прицельного оборудование для своей системы бортовой системы вооружения, и его повышенную маневренность и оперативность. Максимальная скорость достигается приубранных  внешних пилонах, \r\nВооружение (6 монтирует, из них 2 внутренних):\r\n- встроенная 30-мм пушки 2A42M\r\n- Вихрь руководствоваться ракеты противотанковых\r\n- Игла-V ракетная установка\r\n- Х-29Т ракетная установка\r\n- С-8 для запуска неуправляемых крылатых  ракет";
			}
		}
	}
}
