/*
 * Gesture kind of upgrade bonus: gives its localized name and description, its menu icon and its
 * gold prices. The second constructor passes the remaining seconds to the base, which starts the
 * countdown.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
	public class UpgradeBonusGesture : UpgradeBonusBase
	{
		#region Constructors

		public UpgradeBonusGesture()
		{
		}

		public UpgradeBonusGesture(double leftSeconds)
			: base(leftSeconds)
		{
		}

		#endregion

		#region Properties

		public override string Description
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostGestureDescription); }
		}

		public override string Name
		{
			get { return LocalizationManager.ToLocalizedString(LocalizationKey.BoostGestureName); }
		}

		public override int PriceInGoldForOneDay
		{
			// Integer division truncates the product's silver value, e.g. 25000 becomes 2.
			get { return PriceManager.GetPrice(Product.BootsGestureDay).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneMonth
		{
			get { return PriceManager.GetPrice(Product.BootsGestureMonth).ValueInSilver / 10000; }
		}

		public override int PriceInGoldForOneWeek
		{
			get { return PriceManager.GetPrice(Product.BootsGestureWeek).ValueInSilver / 10000; }
		}

		public override Texture Texture
		{
			get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconGesture"]; }
		}

		public override UpgradeBonus UpgradeBonus
		{
			get { return UpgradeBonus.Gesture; }
		}

		#endregion
	}
}
