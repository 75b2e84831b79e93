/*
 * Defines the RewardImmortal round reward. It has a localized name, a description filled with the
 * RewardImmortal product's silver price and the localized silver word, and a menu texture looked
 * up by path. CheckAndPresent reads the degree the pilot already holds, or 0 when there is none,
 * and then asks RoundRewards.CheckReward whether the reward was earned.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardImmortal : RewardRoundBase
    {
        public RewardImmortal()
        {          
        }

        public override string Description
        {
            get
            {
                return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardImmortalDescription), PriceManager.GetPrice(Product.RewardImmortal).ValueInSilver, LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
            }
        }

        public override string Name
        {
            get
            {
                return LocalizationManager.ToLocalizedString(LocalizationKey.RewardImmortalName);
            }
        }

        public override Reward Reward
        {
            get { return Reward.RewardImmortal; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardImmortal"]; }
        }      

        public static void CheckAndPresent()
        {
            RewardBase reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardImmortal);

            int currentRewardDegree = reward != null ? reward.DegreeValue : 0;

            if (RoundRewards.CheckReward(Reward.RewardImmortal))
            {                               
                // Presents a new instance, not the shared cached one, carrying the next degree, so
                // a saved degree of 2 is replaced by 3 in the pilot's entry. The bonus call
                // follows with an amount of 1.
                RewardHelper.PresentReward(new RewardImmortal() { DegreeValue = currentRewardDegree + 1 });

                AddRewardBonus(Product.RewardImmortal, 1);
            }
        }
    }
}
