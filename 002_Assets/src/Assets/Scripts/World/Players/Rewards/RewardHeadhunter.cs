/*
 * Defines a per-round reward that can be earned many times. When its round condition passes, it is
 * presented with the stored count plus one, and the product's silver price is credited as a bonus.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardHeadhunter : RewardRoundBase
    {
        #region Constructors

        public RewardHeadhunter()
        {

        }

        #endregion


        #region Properties

        public override string Description
        {
            get
            {
                // Argument 0 of the localized template is the silver price and argument 1 is the
                // localized silver label.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardHeadhunterDescription),
                    PriceManager.GetPrice(Product.RewardHeadhunter).ValueInSilver,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
            }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardHeadhunterName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardHeadhunter; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardHeadhunter"]; }
        }

        #endregion


        #region Methods

        public static void CheckAndPresent()
        {
            var reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardHeadhunter);
            // A player without this reward starts at 0, so the first award is degree 1.
            var degreeValue = (reward != null) ? reward.DegreeValue : 0;


            // The bonus is paid only in the same branch that presents the reward, once per passing
            // CheckReward, as a single product price.
            if (RoundRewards.CheckReward(Reward.RewardHeadhunter))
            {
                RewardHelper.PresentReward(new RewardHeadhunter { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardHeadhunter);
            }
        }

        #endregion
    }
}
