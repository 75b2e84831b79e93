/*
 * Defines the RewardProdigyGold round reward. It has a localized name, a description showing the
 * product's silver value divided by 10000 and rounded, next to the localized gold word, and a menu
 * texture fetched by path. CheckAndPresent finds the pilot's current degree, or 0 if the reward is
 * unowned, and when RoundRewards.CheckReward agrees it presents the next degree.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardProdigyGold : RewardRoundBase
    {
        public RewardProdigyGold()
        {          
        }

        public override string Description
        {
            get
            {
                // Mathf.RoundToInt gives a whole number; for example, 46000 becomes 4.6 and then
                // 5.
                return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardProdigyGoldDescription), Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardProdigyGold).ValueInSilver / 10000f), LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        public override string Name
        {
            get
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.RewardProdigyGoldName);
            }
        }

        public override Reward Reward
        {
            get { return Reward.RewardProdigyGold; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardProdigyGold"]; }
        }        

        public static void CheckAndPresent()
        {
            RewardBase reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardProdigyGold);

            int currentRewardDegree = reward != null ? reward.DegreeValue : 0;
            
            if (RoundRewards.CheckReward(Reward.RewardProdigyGold))
            {                                
                // Presents a new object with the incremented degree, for example 3 after a saved
                // 2. RewardHelper stores that degree in the pilot's existing entry, so no second
                // entry appears.
                RewardHelper.PresentReward(new RewardProdigyGold() { DegreeValue = currentRewardDegree + 1 });

                AddRewardBonus(Product.RewardProdigyGold, 1);
            }
        }
    }
}
