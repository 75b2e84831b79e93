/*
 * Holds the MD500's constants, the lowest combat numbers among the models shown: rockets, damage,
 * bullets, hit points and speed. It also supplies the enum value and shop product that identify
 * the model, plus an engine clip read from CommonGameObject.Instance on each call. The display
 * texts are protected overrides with English and Russian variants. No fields exist, so all
 * instances are the same.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info.Data {
	public class Md500Data : HelicopterModelTypeDataBase {
		/// <summary>
		/// 40 rockets is the same cap as Mi24Data, but at 20 damage each a full load gives 800
		/// rather than 1200.
		/// </summary>
		public override int MaxRocketCount {
			get {
				return 40;
			}
		}

		/// <summary>
		/// The smallest guided load here: 3 rockets at 50 damage each give 150 per full load.
		/// </summary>
		public override int MaxAutoAimingRocketCount {
			get {
				return 3;
			}
		}

		public override int RocketDamage {
			get {
				return 20;
			}
		}

		public override int AutoAimingRocketDamage {
			get {
				return 50;
			}
		}

		/// <summary>
		/// 190 rounds at 5 damage each give 950, the lowest bullet total among these models.
		/// </summary>
		public override int MaxBulletCount {
			get {
				return 190;
			}
		}

		public override int BulletDamage {
			get {
				return 5;
			}
		}

		/// <summary>
		/// 150 hit points and the 230 top speed below are both the lowest values across the model
		/// classes shown.
		/// </summary>
		public override int MaxHitPoints {
			get {
				return 150;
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

		public override int MaxSpeed {
			get {
				return 230;
			}
		}

		public override HelicopterModelType HelicopterModelType {
			get {
				return HelicopterModelType.Md500;
			}
		}

		public override Product Product {
			get {
				return Product.HelicopterMd500;
			}
		}

		/// <summary>
		/// Returns EngineMd500, the same clip LynxData returns.
		/// </summary>
		public override AudioClip EngineSound {
			get {
				return CommonGameObject.Instance.EngineMd500;
			}
		}

		public Md500Data() {
		}

		/// <summary>
		/// All four name properties return the identical string "MD500", so the short and full
		/// names look the same in either language.
		/// </summary>
		protected override string ShortNameEng {
			get {
				return "MD500";
			}
		}

		protected override string ShortNameRus {
			get {
				return "MD500";
			}
		}

		protected override string FullNameEng {
			get {
				return "MD500";
			}
		}

		protected override string FullNameRus {
			get {
				return "MD500";
			}
		}

		protected override string DescriptionEng {
			get {
				// Opens with a CRLF and separates its four paragraphs with CRLF pairs.
				return "\r\nThe successful Hughes 500/MD 500 series began life in response to a US Army requirement for a light observation helicopter. Prior to the OH-6's first flight, Hughes announced it was developing a civil version, to be marketed as the Hughes 500, available in basic five and seven seat configurations. A utility version with a more powerful engine was offered as the 500U (later called the 500C).\r\n\r\nThe improved Hughes 500D became the primary model in 1976, with a more powerful engine, a T-tail, and new five-blade main rotor; a four-blade tail rotor was optional. The 500D was replaced by the 500E from 1982 with a pointed nose and various interior improvements such as greater head and leg room. The 530F was a more powerful version of the 500E optimized for hot and high work.\r\n\r\nMcDonnell Douglas acquired Hughes Helicopters in January 1984, and from August 1985 the 500E and 530F were built as the MD 500E and MD 530F Lifter. Following the 1997 Boeing/McDonnell Douglas merger, Boeing sold the former MD civil helicopter lines to MD Helicopters in early 1999.\r\n\r\nMilitary variants are marketed under the MD 500 Defender name.";
			}
		}

		protected override string DescriptionRus {
			get {
				return "\r\nХьюз 500 (англ. Hughes 500; в настоящее время — MD 500) — обозначение семейства лёгких многоцелевых вертолётов гражданского и военного назначения, разработанных компанией Хьюз Геликоптерс. В настоящее (2010) время вертолеты выпускаются предприятием MD Helicopters.\r\n\r\nХьюз 500 является гражданской версией OH-6 «Кейюз», победившего в конкурсе Армии США на новый вертолёт наблюдения. Был разработан ряд модификаций машины, включая MD 520N, в котором реализована концепция NOTAR, и удлинённый MD 600. Военные варианты MD 500 носят название «Дефендер» (Defender).";
			}
		}
	}
}
