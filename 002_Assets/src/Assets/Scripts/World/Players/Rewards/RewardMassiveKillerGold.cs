/*
 * Defines the RewardMassiveKillerGold round reward. It has a localized name, a description whose
 * number is the product's silver value divided by 10000 and rounded, shown with the localized gold
 * word, and a menu texture found by path. CheckAndPresent works out the next degree from the saved
 * one and hands a new instance to RewardHelper only when RoundRewards.CheckReward succeeds.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardMassiveKillerGold : RewardRoundBase
    {
        public RewardMassiveKillerGold()
        {           
        }

        public override string Description
        {
            get
            {
                // Rounds to the nearest whole number, so for example a silver value of 20000
                // displays as 2.
                return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardMassiveKillerGoldDescription), Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardMassiveKillerGold).ValueInSilver / 10000f), LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        public override string Name
        {
            get
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.RewardMassiveKillerGoldName);
            }
        }

        public override Reward Reward
        {
            get { return Reward.RewardMassiveKillerGold; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMassiveKillerGold"]; }
        }        

        public static void CheckAndPresent()
        {
            RewardBase reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardMassiveKillerGold);

            // An unowned reward counts as degree 0, so a first award stores degree 1.
            int currentRewardDegree = reward != null ? reward.DegreeValue : 0;


            if (RoundRewards.CheckReward(Reward.RewardMassiveKillerGold))
            {                                
                RewardHelper.PresentReward(new RewardMassiveKillerGold() { DegreeValue = currentRewardDegree + 1 });

                // Runs only after the reward is recorded and queued, and passes 1 for this
                // reward's product.
                AddRewardBonus(Product.RewardMassiveKillerGold, 1);
            }
        }
    }
}
