/*
 * Defines a per-round reward whose price is shown and paid in gold. Each time its round condition
 * passes, it is presented with a degree one higher than the number of times it was already earned.
 */
using UnityEngine;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardAssasinGold : RewardRoundBase
    {
        #region Constructors

        public RewardAssasinGold()
        {

        }

        #endregion


        #region Properties

        public override string Description
        {
            get
            {
                // ValueInSilver is divided by 10000 and rounded to whole gold, so 50000 shows as
                // 5; Mathf.RoundToInt sends exact halves to the even integer, so 25000 shows as 2.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardAssasinGoldDescription),
                    Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardAssasinGold).ValueInSilver / 10000.0f),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardAssasinGoldName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardAssasinGold; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAssasinGold"]; }
        }

        #endregion


        #region Methods

        public static void CheckAndPresent()
        {
            var reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardAssasinGold);
            // A missing stored reward counts as 0 awards, so the first presentation carries degree
            // 1.
            var degreeValue = (reward != null) ? reward.DegreeValue : 0;

            // The gold bonus is credited only together with the presentation, and only when
            // CheckReward passes for this round.
            if (RoundRewards.CheckReward(Reward.RewardAssasinGold))
            {
                RewardHelper.PresentReward(new RewardAssasinGold { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardAssasinGold);
            }
        }

        #endregion
    }
}
