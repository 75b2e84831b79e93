/*
 * Defines a per-round reward that is presented again each time its round condition is met. Its
 * degree counts how many times it has been earned, and each award pays a silver bonus.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardAssasin : RewardRoundBase
    {
        #region Constructors

        public RewardAssasin()
        {

        }

        #endregion


        #region Properties

        public override string Description
        {
            get
            {
                // The localized template receives the product's silver price as argument 0 and the
                // localized silver label as argument 1.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardAssasinDescription),
                    PriceManager.GetPrice(Product.RewardAssasin).ValueInSilver,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
            }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardAssasinName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardAssasin; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAssasin"]; }
        }

        #endregion


        #region Methods

        public static void CheckAndPresent()
        {
            var reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardAssasin);
            // A player who has never earned this reward starts from 0, so the first award carries
            // degree 1 and later awards carry 2, 3 and so on.
            var degreeValue = (reward != null) ? reward.DegreeValue : 0;

            // Presenting the reward and paying the bonus happen together, and only when
            // CheckReward passes; no multiplier is passed, so the bonus is one product price.
            if (RoundRewards.CheckReward(Reward.RewardAssasin))
            {
                RewardHelper.PresentReward(new RewardAssasin { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardAssasin);
            }
        }

        #endregion
    }
}
