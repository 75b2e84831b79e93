/*
 * Defines the RewardImmortalGold round reward. It has a localized name, a description that shows a
 * rounded figure derived from the product's silver value next to the localized gold word, and a
 * menu texture found by path. CheckAndPresent takes the pilot's saved degree, or 0 when there is
 * none, and acts only when RoundRewards.CheckReward approves RewardImmortalGold.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardImmortalGold : RewardRoundBase
    {
        public RewardImmortalGold()
        {          
        }

        public override string Description
        {
            get
            {
                // Divides the silver value by 10000 and rounds it to a whole number. For example,
                // 34000 gives 3.4, which Mathf.RoundToInt turns into 3.
                return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardImmortalGoldDescription), Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardImmortalGold).ValueInSilver / 10000f), LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        public override string Name
        {
            get
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.RewardImmortalGoldName);
            }
        }

        public override Reward Reward
        {
            get { return Reward.RewardImmortalGold; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardImmortalGold"]; }
        }      

        public static void CheckAndPresent()
        {
            RewardBase reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardImmortalGold);

            int currentRewardDegree = reward != null ? reward.DegreeValue : 0;

            if (RoundRewards.CheckReward(Reward.RewardImmortalGold))
            {                
                // Presents a new instance one degree above the saved one, so a first award goes
                // from 0 to 1. RewardHelper then overwrites or adds the pilot's entry with that
                // degree.
                RewardHelper.PresentReward(new RewardImmortalGold() { DegreeValue = currentRewardDegree + 1 });

                AddRewardBonus(Product.RewardImmortalGold, 1);
            }
        }
    }
}
