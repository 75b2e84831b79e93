/*
 * Xp kind of upgrade bonus: gives its localized name and description, its menu icon, and gold
 * prices for one day, week and month. Each price is its product's silver value divided by 10000
 * with integer division. The seconds constructor starts the base countdown.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
	public class UpgradeBonusXp : UpgradeBonusBase
	{
		#region Constructors

		public UpgradeBonusXp()
		{
		}

		public UpgradeBonusXp(double leftSeconds)
			: base(leftSeconds)
		{
		}

		#endregion

		#region Properties

		public override string Description
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostXpDescription); }
		}

		public override string Name
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostXpName); }
		}

		public override int PriceInGoldForOneDay
		{
			get { return PriceManager.GetPrice(Product.BootsXpDay).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneMonth
		{
			get { return PriceManager.GetPrice(Product.BootsXpMonth).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneWeek
		{
			get { return PriceManager.GetPrice(Product.BootsXpWeek).ValueInSilver / 10000; }
		}

		public override Texture Texture
		{
			get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconXp"]; }
		}

		public override UpgradeBonus UpgradeBonus
		{
			get { return UpgradeBonus.Xp; }
		}

		#endregion
	}
}
