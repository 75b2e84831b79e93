/*
 * Defines a repeatable per-round reward paid in gold. Each time its round condition passes, a copy
 * is presented with the stored count plus one, and the product's gold value is credited.
 */
using UnityEngine;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardBulletproofGold : RewardRoundBase
    {
        #region Constructors

        public RewardBulletproofGold()
        {

        }

        #endregion


        #region Properties

        public override string Description
        {
            get
            {
                // The silver-unit price is divided by 10000 and rounded to whole gold, so 120000
                // shows as 12; Mathf.RoundToInt rounds exact halves to the even integer.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardBulletproofGoldDescription),
                    Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardBulletproofGold).ValueInSilver / 10000.0f),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardBulletproofGoldName); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardBulletproofGold; }
        }

        public override UnityEngine.Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardBulletproofGold"]; }
        }

        #endregion


        #region Methods

        public static void CheckAndPresent()
        {
            var reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardBulletproofGold);
            // Without a stored reward the count is 0, so the first award carries degree 1.
            var degreeValue = (reward != null) ? reward.DegreeValue : 0;

            // The presentation and the gold bonus happen only when CheckReward passes for this
            // round.
            if (RoundRewards.CheckReward(Reward.RewardBulletproofGold))
            {
                RewardHelper.PresentReward(new RewardBulletproofGold { DegreeValue = degreeValue + 1 });
                AddRewardBonus(Product.RewardBulletproofGold);
            }
        }

        #endregion
    }
}
