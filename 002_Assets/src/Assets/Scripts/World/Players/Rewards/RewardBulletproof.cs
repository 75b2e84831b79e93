/*
 * Defines a per-round reward that can be earned repeatedly. Each time its round condition passes,
 * it is presented with a degree one higher than the stored count, and a silver bonus is paid.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardBulletproof : RewardRoundBase
    {
        #region Constructors

        public RewardBulletproof()
        {

        }

        #endregion


        #region Properties

        public override string Description
        {
            get
            {
                // The template is filled with the product's silver price and the localized silver
                // label, in that order.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardBulletproofDescription),
                    PriceManager.GetPrice(Product.RewardBulletproof).ValueInSilver,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
            }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardBulletproofName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardBulletproof; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardBulletproof"]; }
        }

        #endregion


        #region Methods

        public static void CheckAndPresent()
        {
            var reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardBulletproof);
            // With no stored reward the count starts at 0, so the first award is presented with
            // degree 1.
            var degreeValue = (reward != null) ? reward.DegreeValue : 0;

            // Presenting the reward and paying the bonus are tied to the same CheckReward result;
            // the bonus is a single product price because no multiplier is passed.
            if (RoundRewards.CheckReward(Reward.RewardBulletproof))
            {
                RewardHelper.PresentReward(new RewardBulletproof { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardBulletproof);
            }
        }

        #endregion
    }
}
