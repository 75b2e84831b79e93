/*
 * Shield kind of upgrade bonus: gives its localized name and description, its menu icon, and gold
 * prices for one day, week and month. Each price truncates its product's silver value divided by
 * 10000, so 30000 gives 3. The seconds constructor starts the base countdown.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
	public class UpgradeBonusShield : UpgradeBonusBase
	{
		#region Constructors

		public UpgradeBonusShield()
		{
		}

		public UpgradeBonusShield(double leftSeconds)
			: base(leftSeconds)
		{
		}

		#endregion

		#region Properties

		public override string Description
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostShieldDescription); }
		}

		public override string Name
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostShieldName); }
		}

		public override int PriceInGoldForOneDay
		{
			get { return PriceManager.GetPrice(Product.BootsShieldDay).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneMonth
		{
			get { return PriceManager.GetPrice(Product.BootsShieldMonth).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneWeek
		{
			get { return PriceManager.GetPrice(Product.BootsShieldWeek).ValueInSilver / 10000; }
		}

		public override Texture Texture
		{
			get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconShield"]; }
		}

		public override UpgradeBonus UpgradeBonus
		{
			get { return UpgradeBonus.Shield; }
		}

		#endregion
	}
}
