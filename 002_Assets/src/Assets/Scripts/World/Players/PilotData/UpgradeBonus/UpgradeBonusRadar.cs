/*
 * Radar kind of upgrade bonus: gives its localized name and description, its menu icon, and day,
 * week and month gold prices. The prices are the matching products' silver values truncated by
 * integer division by 10000. The constructor that takes seconds hands them to the base countdown.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
	public class UpgradeBonusRadar : UpgradeBonusBase
	{
		#region Constructors

		public UpgradeBonusRadar()
		{
		}

		public UpgradeBonusRadar(double leftSeconds)
			: base(leftSeconds)
		{
		}

		#endregion

		#region Properties

		public override string Description
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRadarDescription); }
		}

		public override string Name
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRadarName); }
		}

		public override int PriceInGoldForOneDay
		{
			get { return PriceManager.GetPrice(Product.BootsRadarDay).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneMonth
		{
			get { return PriceManager.GetPrice(Product.BootsRadarMonth).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneWeek
		{
			get { return PriceManager.GetPrice(Product.BootsRadarWeek).ValueInSilver / 10000; }
		}

		public override Texture Texture
		{
			get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconRadar"]; }
		}

		public override UpgradeBonus UpgradeBonus
		{
			get { return UpgradeBonus.Radar; }
		}

		#endregion
	}
}
