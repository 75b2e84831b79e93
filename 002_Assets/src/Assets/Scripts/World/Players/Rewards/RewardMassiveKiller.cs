/*
 * Defines the RewardMassiveKiller round reward: a localized name, a description built from the
 * product's silver price and the localized silver word, and a texture taken by path from the
 * shared menu texture table. Its CheckAndPresent follows the same pattern as the other round
 * rewards, with degree 0 standing in for an unowned reward.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardMassiveKiller : RewardRoundBase
    {
        public RewardMassiveKiller()
        {          
        }

        public override string Description
        {
            get
            {
                return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardMassiveKillerDescription), PriceManager.GetPrice(Product.RewardMassiveKiller).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
            }
        }

        public override string Name
        {
            get
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.RewardMassiveKillerName);
            }
        }

        public override Reward Reward
        {
            get { return Reward.RewardMassiveKiller; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMassiveKiller"]; }
        }       

        public static void CheckAndPresent()
        {
            // Reading the degree through RewardHelper also copies the saved degree onto the shared
            // cached RewardMassiveKiller instance.
            RewardBase reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardMassiveKiller);

            int currentRewardDegree = reward != null ? reward.DegreeValue : 0;

            if (RoundRewards.CheckReward(Reward.RewardMassiveKiller))
            {                                
                // Nothing is presented or added when CheckReward returns false. On success, a
                // saved degree of 4 becomes 5 and the product bonus is added once.
                RewardHelper.PresentReward(new RewardMassiveKiller() { DegreeValue = currentRewardDegree + 1 });

                AddRewardBonus(Product.RewardMassiveKiller, 1);
            }
        }
    }
}
