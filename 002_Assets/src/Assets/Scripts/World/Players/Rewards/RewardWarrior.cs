/*
 * Grants the warrior reward in four degrees based only on the profile's count of frags on players.
 * CheckAndPresent reads the held degree, computes the best degree the frag count reaches and, when
 * the held one ranks numerically above it, presents the new degree with a bonus.
 * GetReachedMaxDegree and GetFragsForDegree share the thresholds 1000, 600, 300 and 100, and the
 * description uses the matching frag number.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardWarrior : RewardBase
    {
        public override string Description
        {
            get
            {
                // The gold amount is the rounded price divided by 10000, multiplied by 5 minus the
                // degree value, the same formula used for the bonus in CheckAndPresent.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardWarriorDescription),
                    GetFragsForDegree(Degree),
                    Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardWarrior).ValueInSilver / 10000f) * (5 - (int)Degree),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        public override string Name
        {
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardWarriorName), GetDegreeText()); }
        }

        public override Reward Reward
        {
            get { return global::Reward.RewardWarrior; }
        }

        public override Texture Texture
        {
            get
            {
                switch (Degree)
                {
                    case RewardDegree.First:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardWarrior1"];
                    case RewardDegree.Second:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardWarrior2"];
                    case RewardDegree.Third:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardWarrior3"];
                    case RewardDegree.Fourth:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardWarrior4"];
                    default:
                        return null;
                }
            }
        }

        public static void CheckAndPresent()
        {
            var currentReward = RewardHelper.GetCurrentPlayerReward(global::Reward.RewardWarrior);
            var currentDegree = currentReward != null
                ? currentReward.Degree
                : RewardDegree.None;
            var requiredDegree = GetReachedMaxDegree();
            // Lower enum values rank higher here, so a reward is presented only when the reached
            // degree is numerically below the held degree.
            if (currentDegree > requiredDegree)
            {
                RewardHelper.PresentReward(new RewardWarrior { DegreeValue = (int)requiredDegree });
                AddRewardBonus(Product.RewardWarrior, 5 - (int)requiredDegree);
            }
        }

        private static RewardDegree GetReachedMaxDegree()
        {
            // The checks run from the highest threshold down, so 700 frags skips 1000, matches 600
            // and returns Second. Below 100 frags the result is None.
            if (Profile.Pilot.FragsOnPlayers >= 1000)
                return RewardDegree.First;
            if (Profile.Pilot.FragsOnPlayers >= 600)
                return RewardDegree.Second;
            if (Profile.Pilot.FragsOnPlayers >= 300)
                return RewardDegree.Third;
            if (Profile.Pilot.FragsOnPlayers >= 100)
                return RewardDegree.Fourth;
            return RewardDegree.None;
        }

        /// <summary>
        /// Returns 0 for None or any unlisted degree, so the description then shows zero frags.
        /// </summary>
        private int GetFragsForDegree(RewardDegree degree)
        {
            switch (degree)
            {
                case RewardDegree.First:
                    return 1000;
                case RewardDegree.Second:
                    return 600;
                case RewardDegree.Third:
                    return 300;
                case RewardDegree.Fourth:
                    return 100;
                default:
                    return 0;
            }
        }
    }
}
