/*
 * Defines the KA-85 entry: constant combat stats, its enum value and shop product, an engine clip
 * and English and Russian texts. Each combat value is set above the matching one in Ka58Data. Only
 * EngineSound reaches outside state, reading CommonGameObject.Instance on every call. Everything
 * else is a literal, and there are no fields or setup steps.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	public class Ka85Data : HelicopterModelTypeDataBase {
		/// <summary>
		/// Each count and damage is raised over Ka58Data. A full load of 70 rockets at 45 damage
		/// each gives 3150, against 2600 for the KA-58.
		/// </summary>
		public override int MaxRocketCount {
			get {
				return 70;
			}
		}

		public override int MaxAutoAimingRocketCount {
			get {
				return 13;
			}
		}

		public override int RocketDamage {
			get {
				return 45;
			}
		}

		/// <summary>
		/// A full load of 13 guided rockets at 120 damage each gives 1560, against 1000 for the
		/// KA-58.
		/// </summary>
		public override int AutoAimingRocketDamage {
			get {
				return 120;
			}
		}

		/// <summary>
		/// 320 rounds at 12 damage each give 3840 per full load. Hit points are also 320, though
		/// that literal is independent of this one.
		/// </summary>
		public override int MaxBulletCount {
			get {
				return 320;
			}
		}

		public override int BulletDamage {
			get {
				return 12;
			}
		}

		public override int MaxHitPoints {
			get {
				return 320;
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
		/// 330 is the highest MaxSpeed among the model classes shown here; the KA-58 has 290.
		/// </summary>
		public override int MaxSpeed {
			get {
				return 330;
			}
		}

		public override HelicopterModelType HelicopterModelType {
			get {
				return HelicopterModelType.Ka85;
			}
		}

		public override Product Product {
			get {
				return Product.HelicopterKa85;
			}
		}

		/// <summary>
		/// Returns the EngineKa58 clip, the same one Ka58Data uses, and reads it from the singleton
		/// on each call.
		/// </summary>
		public override AudioClip EngineSound {
			get {
				return CommonGameObject.Instance.EngineKa58;
			}
		}

		public Ka85Data() {
		}

		protected override string ShortNameEng {
			get {
				return "KA-85";
			}
		}

		protected override string ShortNameRus {
			get {
				return "KA-85";
			}
		}

		/// <summary>
		/// Only the full names carry the nickname, and it is given in both languages, while the
		/// short names are the same.
		/// </summary>
		protected override string FullNameEng {
			get {
				return "KA-85 Kestrel";
			}
		}

		protected override string FullNameRus {
			get {
				return "KA-85 Пустельга";
			}
		}

		protected override string DescriptionEng {
			get {
				return "\r\nThe Ka-85 \"Kestrel\" - the latest from the Russian \"helicopter - the invisible\", made using the technology of \"stealth\". It is a deep modernization of the Ka-58, used a combination of ceramic armor facial layer and the substrate made \u200B\u200Bof reinforced plastic, enhanced version of the protection of the \"Red Count\", used by helicopters RAX-66 Commanche.\r\n\r\nWeight 9500 kg \r\nArmament CPG, NAR, ATGMs, AB, SD-In \r\nFlight range of 2,000 km \r\nSet the height of 850 m / min \r\n\r\nTechnology \"stealth\" has become very popular in the 21st century. It allows you to reduce the radio - visibility technique is almost 100%. Was first used in the U.S. B-50 aircraft. Later began to be used on other types of equipment. This technology is also applied early post-Soviet space. \r\n\r\nArmament The Ka 85: Built-in 30-mm gun 2A42, anti-tank - Vortex, M, UR B-B - Igla-M, Ur X-29T, NAR - C-8. ";
			}
		}

		protected override string DescriptionRus {
			get {
				return "\r\nКа-85 \"ПУСТЕЛЬГА\" - новейший из Российских «вертолетов – невидимок», изготовленный с использованием технологии «стелс». Является глубокой модернизацией вертолета Ка-58, применяется комбинированная броня с керамическим лицевым слоем и подложкой из армированного пластика, улучшенный вариант защиты \"Красный граф\", применяемой на вертолетах RAX-66 Commanche \r\n\r\nВес 9500 кг  \r\nВооружение ВПУ, НАР, ПТУР, АБ, УР В-В  \r\nДальность полета 2000 км  \r\nНабор высоты 850 м/мин  \r\n\r\nТехнология “стелс” стала очень популярной в 21 веке. Она позволяет уменьшить радио - заметность техники практически на 100%. Впервые была применена в США на самолете B-50. Позднее начала применяться и на других видах техники. Эта технология так же начала применяться и на постсоветском пространстве. \r\n\r\nВооружение Ка 85: встроенная 30-мм пушка 2А42, ПТУР – Вихрь-М, УР В-В – Игла-М, Ур Х-29Т, НАР – С-8.";
			}
		}
	}
}
