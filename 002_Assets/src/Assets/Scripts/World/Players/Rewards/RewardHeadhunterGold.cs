/*
 * Defines a repeatable per-round reward valued in gold. Each time its round condition passes, it
 * is presented with a degree one past the stored count, and the product's gold value is credited
 * to the pilot.
 */
using UnityEngine;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardHeadhunterGold : RewardRoundBase
    {
        #region Constructors

        public RewardHeadhunterGold()
        {

        }

        #endregion


        #region Properties

        public override string Description
        {
            get
            {
                // The price is kept in silver units and converted by dividing by 10000 and
                // rounding, so 70000 shows as 7 gold; exact halves round to the even integer.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardHeadhunterGoldDescription),
                    Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardHeadhunterGold).ValueInSilver / 10000.0f),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Gold));

            }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardHeadhunterGoldName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardHeadhunterGold; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardHeadhunterGold"]; }
        }

        #endregion


        #region Methods

        public static void CheckAndPresent()
        {
            var reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardHeadhunterGold);
            // The stored count defaults to 0 when the reward has never been earned, making the
            // first award degree 1.
            var degreeValue = (reward != null) ? reward.DegreeValue : 0;

            // Presentation and the gold bonus both depend on this single CheckReward result.
            if (RoundRewards.CheckReward(Reward.RewardHeadhunterGold))
            {
                RewardHelper.PresentReward(new RewardHeadhunterGold { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardHeadhunterGold);
            }
        }

        #endregion
    }
}
