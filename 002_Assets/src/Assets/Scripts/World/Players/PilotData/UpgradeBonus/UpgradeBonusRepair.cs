/*
 * Repair kind of upgrade bonus: gives its localized name and description, its menu icon, and gold
 * prices for one day, week and month. Each price is its product's silver value divided by 10000
 * with integer division, so 19999 gives 1. The seconds constructor starts the base countdown.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
	public class UpgradeBonusRepair : UpgradeBonusBase
	{
		#region Constructors

		public UpgradeBonusRepair()
		{
		}

		public UpgradeBonusRepair(double leftSeconds)
			: base(leftSeconds)
		{
		}

		#endregion

		#region Properties

		public override string Description
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRepairDescription); }
		}

		public override string Name
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRepairName); }
		}

		public override int PriceInGoldForOneDay
		{
			get { return PriceManager.GetPrice(Product.BootsRepairDay).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneMonth
		{
			get { return PriceManager.GetPrice(Product.BootsRepairMonth).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneWeek
		{
			get { return PriceManager.GetPrice(Product.BootsRepairWeek).ValueInSilver / 10000; }
		}

		public override Texture Texture
		{
			get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconRepair"]; }
		}

		public override UpgradeBonus UpgradeBonus
		{
			get { return UpgradeBonus.Repair; }
		}

		#endregion
	}
}
