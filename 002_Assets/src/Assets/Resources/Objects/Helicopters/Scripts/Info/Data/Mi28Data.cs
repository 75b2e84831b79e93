/*
 * Gives the Mi-28 its constant combat stats, enum value, shop product, an engine clip shared with
 * the Mi-24 and English and Russian texts. Among the model classes shown, it is the only one that
 * also overrides MainRotorAxis and BackRotorAxis, so any code reading those gets axes for this
 * model that differ from the base definition the others keep. All getters are stateless;
 * EngineSound reads CommonGameObject.Instance each call.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	public class Mi28Data : HelicopterModelTypeDataBase {
		/// <summary>
		/// At full load, 50 rockets at 35 damage each give 1750, 8 guided rockets at 85 give 680,
		/// and 260 rounds at 10 give 2600.
		/// </summary>
		public override int MaxRocketCount {
			get {
				return 50;
			}
		}

		public override int MaxAutoAimingRocketCount {
			get {
				return 8;
			}
		}

		public override int RocketDamage {
			get {
				return 35;
			}
		}

		public override int AutoAimingRocketDamage {
			get {
				return 85;
			}
		}

		/// <summary>
		/// Bullet damage of 10 equals Ka58Data's, but with 260 rounds instead of 300 the full-load
		/// total is 2600 rather than 3000.
		/// </summary>
		public override int MaxBulletCount {
			get {
				return 260;
			}
		}

		public override int BulletDamage {
			get {
				return 10;
			}
		}

		/// <summary>
		/// 240 hit points places the Mi-28 between the Mi-24's 210 and the KA-58's 300.
		/// </summary>
		public override int MaxHitPoints {
			get {
				return 240;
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
		/// 270 sits between the Mi-24's 240 and the KA-58's 290.
		/// </summary>
		public override int MaxSpeed {
			get {
				return 270;
			}
		}

		/// <summary>
		/// In Unity, Vector3.forward is (0, 0, 1). This override replaces the base value only for
		/// Mi-28 instances; the other model classes do not override it and keep whatever the base
		/// class returns.
		/// </summary>
		public override Vector3 MainRotorAxis {
			get {
				return Vector3.forward;
			}
		}

		/// <summary>
		/// Vector3.right is (1, 0, 0), which is perpendicular to the main rotor axis above.
		/// Changing either value affects only this model, since none of the other classes shown
		/// override these members.
		/// </summary>
		public override Vector3 BackRotorAxis {
			get {
				return Vector3.right;
			}
		}

		public override HelicopterModelType HelicopterModelType {
			get {
				return HelicopterModelType.Mi28;
			}
		}

		public override Product Product {
			get {
				return Product.HelicopterMi28;
			}
		}

		/// <summary>
		/// Reuses the EngineMi24 clip, read from the singleton on every call, so the Mi-28 sounds
		/// like the Mi-24.
		/// </summary>
		public override AudioClip EngineSound {
			get {
				return CommonGameObject.Instance.EngineMi24;
			}
		}

		public Mi28Data() {
		}

		/// <summary>
		/// The short names differ only in script. The English full name adds "Havoc", while
		/// FullNameRus repeats the short name without a nickname.
		/// </summary>
		protected override string ShortNameEng {
			get {
				return "Мi-28";
			}
		}

		protected override string ShortNameRus {
			get {
				return "Ми-28";
			}
		}

		protected override string FullNameEng {
			get {
				return "Мi-28 Havoc";
			}
		}

		protected override string FullNameRus {
			get {
				return "Ми-28";
			}
		}

		protected override string DescriptionEng {
			get {
				// A long literal that opens with a CRLF and uses CRLF pairs between paragraphs. It
				// includes standalone caption lines and a bracketed marker, which are shown
				// exactly as written.
				return "\r\nDesign work began on the Mi-28 began under Marat Tishchenko in 1980. In 1981, a design and a mock-up were accepted. The prototype (no. 012) was first flown on 10 November 1982.[3] The second prototype (no. 022) was completed in 1983. In 1984, the Mi-28 completed the first stage of state trials, but in October 1984 the Soviet Air Force chose the more advanced Kamov Ka-50 as the new anti-tank helicopter. The Mi-28 development was continued, but given lower priority. In December 1987 Mi-28 production in Rosvertol in Rostov on Don was approved.\r\nA Mil Mi-28N on display\r\n\r\nIn January 1988 the first Mi-28A prototype (no. 032) flew. It was fitted with more powerful engines and an \"X\" type tail rotor instead of the three-blade version. The Mi-28A debuted at the Paris Air Show in June 1989. In 1991 the second Mi-28A (no. 042) was completed. The Mi-28A program was cancelled in 1993 because it was deemed uncompetitive with the Ka-50, and in particular, it was not all-weather capable.\r\nMil Mi-28 nose sensors\r\n\r\nThen the Mi-28N, was unveiled in 1995, the N designation meaning \"night\". The prototype (no. 014) first flew on 14 November 1996. The most significant feature is a radar in a round cover above the main rotor, similar to that of the American AH-64D Longbow Apache. Mi-28N also has improved Tor vision and an aiming device under the nose, including a TV camera and FLIR. Due to funding problems, development was interrupted. A second prototype with an improved rotor design was unveiled in March 2004 at Rosvertol.\r\n\r\nChanges in the military situation after the Cold War made specialized anti-tank helicopters, like Ka-50, less useful. On the other hand, its all-weather, two-seat variant Ka-52 had worse performance due to increased weight. The advantages of the Mi-28N, like all-weather action ability, lower cost, and similarity to the Mi-24, have become important. In 2003, the head of Russian Air Forces stated that the Mi-28N will become the standard Russian attack helicopter.\r\nMil Mi-28 gun mounting\r\n\r\nThe first serial Mi-28N was delivered to the Army in 2006. By 2015 a total of 67 Mi-28Ns is planned to be purchased, when the Mi-24 is to be completely replaced.";
			}
		}

		protected override string DescriptionRus {
			get {
				// The Russian text covers a different part of the model's history from the English
				// one, so the two are not translations. It uses the same CRLF-pair paragraph
				// layout.
				return "\r\nПостройку третьего летного экземпляра Ми-28, в конструкции которого были учтены все замечания заказчика и измененения, вносимые в опытно-экспериментальные образцы по мере их доводки, опытное производство МВЗ им. М.Л. Миля начало в 1985 г. Модернизированный вертолет получил в 1987 г. название Ми-28А. Он отличался от первых опытно-экспериментальных образцов модернизированными высотными двигателями ТВ3-117ВМА мощностью 2225 л.с. каждый, улучшенным приборным оборудованием, измененной конструкцией эжекторных выхлопных устройств и модифицированным главным редуктором. На концах крыльев появились контейнеры с кассетами инфракрасных и радиолокационных пассивных помех (на первых двух Ми-28 не устанавливались).\r\n\r\nИспытания модернизированного Ми-28А начались в январе 1988 г. Они прошли благополучно, и в следующем году вертолет впервые был продемонстрирован на авиасалоне Ле-Бурже в Париже и на выставке в Ред-Хилл под Лондоном, где пользовался огромным успехом у посетителей. В том же году первый опытно-экспериментальный вертолет Ми-28 впервые был официально представлен и у себя на родине во время авиационного праздника в Тушино. В январе 1991 г. к программе испытаний присоединился второй Ми-28А, собранный опытным производством МВЗ. В сентябре 1993 г. в ходе общевойсковых учений под Гороховцом вертолеты блестяще продемонстрировали свои летные качества и боевое превосходство над конкурентами. Целесообразность выбора двухместной компоновки стала очевидной для всех.\r\n\r\nВертолет Ми-28А получил высокую оценку как отечественных, так и зарубежных специалистов. Он полностью соответствовал своему назначению и превосходил по многим показателям все вертолеты аналогичного класса. Пилотажные и маневренные характеристики гарантировали высокую степень выживаемости в воздушном бою. За исключением своего \"младшего брата\" ≈ легкого учебно-спортивного Ми-34, боевой Ми-28 является единственным вертолетом в России, способным выполнять фигуры высшего пилотажа. 6 мая 1993 г. летчик-испытатель Г.Р.Карапетян впервые выполнил на Ми-28 \"петлю Нестерова\", а спустя несколько дней ≈ \"бочку\". Ростовское вертолетостроительное производственное объединение начало подготовку серийного производства \"летающего танка\", и в 1994 г. приступило к постройке первого серийного образца за счет собственных средств.";
			}
		}
	}
}
