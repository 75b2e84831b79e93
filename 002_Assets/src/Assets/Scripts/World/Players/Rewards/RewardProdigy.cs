/*
 * Defines the RewardProdigy round reward: a localized name, a description using the product's
 * price in silver plus the localized silver word, and a menu texture looked up by path.
 * CheckAndPresent reads the current degree before the earn check, then on success presents a fresh
 * instance one degree higher and adds the product bonus with an amount of 1.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardProdigy : RewardRoundBase
    {
        public RewardProdigy()
        {          
        }

        public override string Description
        {
            get
            {
                return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardProdigyDescription), PriceManager.GetPrice(Product.RewardProdigy).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
            }
        }

        public override string Name
        {
            get
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.RewardProdigyName);
            }
        }

        public override Reward Reward
        {
            get { return Reward.RewardProdigy; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardProdigy"]; }
        }      

        public static void CheckAndPresent()
        {
            RewardBase reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardProdigy);

            // A missing entry gives 0 here, so the first award is degree 1. A saved degree of 1
            // leads to degree 2.
            int currentRewardDegree = reward != null ? reward.DegreeValue : 0;

            if (RoundRewards.CheckReward(Reward.RewardProdigy))
            {                                
                // This fresh instance is what lands in the show list, unless an earlier instance
                // with the same key is already queued there.
                RewardHelper.PresentReward(new RewardProdigy() { DegreeValue = currentRewardDegree + 1 });

                AddRewardBonus(Product.RewardProdigy, 1);
            }
        }
    }
}
