/*
 * Provides the Mi-24's constants: mid-range combat values, its enum value and shop product, the
 * EngineMi24 clip and two descriptions whose content differs between the languages. EngineSound is
 * looked up on each read through the CommonGameObject singleton, and every other member returns a
 * literal. With no state and an empty constructor, instances can be read in any order.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	public class Mi24Data : HelicopterModelTypeDataBase {
		/// <summary>
		/// At full load, 40 rockets at 30 damage each give 1200, 5 guided rockets at 70 give 350,
		/// and 220 rounds at 7 give 1540.
		/// </summary>
		public override int MaxRocketCount {
			get {
				return 40;
			}
		}

		public override int MaxAutoAimingRocketCount {
			get {
				return 5;
			}
		}

		public override int RocketDamage {
			get {
				return 30;
			}
		}

		public override int AutoAimingRocketDamage {
			get {
				return 70;
			}
		}

		public override int MaxBulletCount {
			get {
				return 220;
			}
		}

		public override int BulletDamage {
			get {
				return 7;
			}
		}

		/// <summary>
		/// 210 hit points, between the Lynx's 160 and the Mi-28's 240.
		/// </summary>
		public override int MaxHitPoints {
			get {
				return 210;
			}
		}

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
		/// 240 is the same top speed as LynxData.
		/// </summary>
		public override int MaxSpeed {
			get {
				return 240;
			}
		}

		public override HelicopterModelType HelicopterModelType {
			get {
				return HelicopterModelType.Mi24;
			}
		}

		public override Product Product {
			get {
				return Product.HelicopterMi24;
			}
		}

		/// <summary>
		/// Returns EngineMi24, which Mi28Data also uses.
		/// </summary>
		public override AudioClip EngineSound {
			get {
				return CommonGameObject.Instance.EngineMi24;
			}
		}

		public Mi24Data() {
		}

		protected override string ShortNameEng {
			get {
				return "Мi-24";
			}
		}

		protected override string ShortNameRus {
			get {
				return "Ми-24";
			}
		}

		/// <summary>
		/// The English and Russian full names use different nicknames, so they are not translations
		/// of each other.
		/// </summary>
		protected override string FullNameEng {
			get {
				return "Мi-24 Hind";
			}
		}

		protected override string FullNameRus {
			get {
				return "Ми-24 Крокодил";
			}
		}

		/// <summary>
		/// The English and Russian descriptions cover different material; both start with a CRLF.
		/// </summary>
		protected override string DescriptionEng {
			get {
				return "\r\nAfter a brutal learning curve in the face of Afghan rebels, Mi-24 pilots learned to be dangerous themselves, and the rebels called the Mi-24 \"Shaitan-Arba\" (Satan's Chariot)\" In one case, a Mi-24 pilot who was out of ammunition managed to rescue a company of infantry by maneuvering aggressively towards Mujahideen guerrillas and scaring them off. The Mi-24 was popular with ground troops, since it could stay on the battlefield and provide fire as needed, while \"fast mover\" strike jets could only stay for a short time before heading back to base to refuel.";
			}
		}

		protected override string DescriptionRus {
			get {
				return "\r\nМи-24 (по классификации НАТО англ. Hind — «Батрак») — советский транспортно-боевой вертолёт разработки ОКБ М. Л. Миля. Стал первым советским и вторым в мире (после AH-1 «Кобра») специализированным боевым вертолётом. Серийный выпуск начался в 1971 году. Имеет множество модификаций, экспортировался во многие страны мира. Активно использовался в годы Афганской войны, в период боевых действий в Чечне, а также во многих региональных конфликтах. Производится на ОАО «Роствертол» (Ранее — РВПО).\r\n\r\nНеофициальное название — «Крокодил», вертолёты ранних выпусков называли также «Стакан» — из-за плоских стёкол кабин пилотов, вызывающих ассоциации с гранями граненого стакана.";
			}
		}
	}
}
