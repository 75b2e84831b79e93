/*
 * Silver kind of upgrade bonus: gives its localized name and description, its menu icon, and gold
 * prices for one day, week and month. Each price truncates its product's silver value divided by
 * 10000, so 9999 gives 0. The seconds constructor starts the base countdown.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
	public class UpgradeBonusSilver : UpgradeBonusBase
	{
		#region Constructors

		public UpgradeBonusSilver()
		{
		}

		public UpgradeBonusSilver(double leftSeconds)
			: base(leftSeconds)
		{
		}

		#endregion

		#region Properties

		public override string Description
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostSilverDescription); }
		}

		public override string Name
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostSilverName); }
		}

		public override int PriceInGoldForOneDay
		{
			get { return PriceManager.GetPrice(Product.BootsSilverDay).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneMonth
		{
			get { return PriceManager.GetPrice(Product.BootsSilverMonth).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneWeek
		{
			get { return PriceManager.GetPrice(Product.BootsSilverWeek).ValueInSilver / 10000; }
		}

		public override Texture Texture
		{
			get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconSilver"]; }
		}

		public override UpgradeBonus UpgradeBonus
		{
			get { return UpgradeBonus.Silver; }
		}

		#endregion
	}
}
