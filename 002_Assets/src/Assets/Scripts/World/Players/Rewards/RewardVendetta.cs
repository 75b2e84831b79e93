/*
 * Defines two round-based rewards that differ only in their product, texture and localized text.
 * For each one, CheckAndPresent asks RoundRewards whether the reward was earned this round. If so,
 * it presents a copy whose DegreeValue is one higher than the held reward's and adds one unit of
 * the product's bonus. DegreeValue therefore works as a running count of how often the reward was
 * earned.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardVendetta : RewardRoundBase
    {
        public override string Description
        {
            get
            {
                // The silver price is shown as it is, with no scaling, unlike the gold variant
                // below.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardVendettaDescription),
                    PriceManager.GetPrice(Product.RewardVendetta).ValueInSilver,
                    LocalizationManager.ToLocalizedString(LocalizationKey.Silver));
            }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardVendettaName); }
        }

        public override Reward Reward
        {
            get { return global::Reward.RewardVendetta; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardVendetta"]; }
        }

        public static void CheckAndPresent()
        {
            var currentReward = RewardHelper.GetCurrentPlayerReward(global::Reward.RewardVendetta);
            // With no held reward the count starts from 0, so the first award gets DegreeValue 1.
            var currentDegreeValue = currentReward != null
                ? currentReward.DegreeValue
                : 0;
            if (RoundRewards.CheckReward(global::Reward.RewardVendetta))
            {
                // Each earned round raises the count by exactly one, and the bonus is a single
                // unit regardless of the count.
                RewardHelper.PresentReward(new RewardVendetta {DegreeValue = currentDegreeValue + 1});
                AddRewardBonus(Product.RewardVendetta, 1);
            }
        }
    }

    public class RewardVendettaGold : RewardRoundBase
    {
        public override string Description
        {
            get
            {
                // The price is divided by 10000 and rounded to a whole number, so 25000 and 15000
                // both round to 2 because Mathf.RoundToInt rounds halves to even.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardVendettaGoldDescription),
                    Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardVendettaGold).ValueInSilver / 10000f),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        public override string Name
        {
            get { return LocalizationManager.ToLocalizedString(LocalizationKey.RewardVendettaGoldName); }
        }

        public override Reward Reward
        {
            get { return global::Reward.RewardVendettaGold; }
        }

        public override Texture Texture
        {
            get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardVendettaGold"]; }
        }

        public static void CheckAndPresent()
        {
            var currentReward = RewardHelper.GetCurrentPlayerReward(global::Reward.RewardVendettaGold);
            var currentDegreeValue = currentReward != null
                ? currentReward.DegreeValue
                : 0;
            // The check runs independently of the silver Vendetta's check, so both rewards can be
            // presented in the same round.
            if (RoundRewards.CheckReward(global::Reward.RewardVendettaGold))
            {
                RewardHelper.PresentReward(new RewardVendettaGold { DegreeValue = currentDegreeValue + 1 });
                AddRewardBonus(Product.RewardVendettaGold, 1);
            }
        }
    }
}
