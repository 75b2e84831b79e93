/*
 * Decides whether the player earns the sniper reward and builds the text and picture shown for it.
 * CheckAndPresent compares the degree already held with the best degree the pilot's profile
 * statistics reach, then presents a new reward and adds a bonus when they differ in the checked
 * direction. GetReachedMaxDegree and GetAccuracyForDegree use the same 30, 20, 10 and 5 percent
 * thresholds, so the accuracy shown in the description matches the accuracy that earned the
 * degree.
 */
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardSniper : RewardBase
    {
        public override string Description
        {
            get
            {
                // The gold figure is the product price divided by 10000, rounded, then multiplied
                // by 5 minus the degree's numeric value. For example, a price of 34000 gives 3.4,
                // which rounds to 3, and a degree value of 2 then shows 9.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardSniperDescription),
                    GetAccuracyForDegree(Degree),
                    Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardSniper).ValueInSilver / 10000f) * (5 - (int) Degree),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        public override string Name
        {
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardSniperName), GetDegreeText()); }
        }

        public override Reward Reward
        {
            get { return global::Reward.RewardSniper; }
        }

        public override Texture Texture
        {
            get
            {
                // None and any other degree fall to the default branch and get no texture.
                switch (Degree)
                {
                    case RewardDegree.First:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardSniper1"];
                    case RewardDegree.Second:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardSniper2"];
                    case RewardDegree.Third:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardSniper3"];
                    case RewardDegree.Fourth:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardSniper4"];
                    default:
                        return null;
                }
            }
        }

        public static void CheckAndPresent()
        {
            var currentReward = RewardHelper.GetCurrentPlayerReward(global::Reward.RewardSniper);
            var currentDegree = currentReward != null
                ? currentReward.Degree
                : RewardDegree.None;
            var requiredDegree = GetReachedMaxDegree();
            // The comparison uses the enums' numeric order, so a lower value counts as the higher
            // rank; a reward is presented only when the reached degree is numerically below the
            // held one.
            if (currentDegree > requiredDegree)
            {
                RewardHelper.PresentReward(new RewardSniper { DegreeValue = (int)requiredDegree });
                // The bonus scales the same way as the gold figure in Description, 5 minus the
                // degree value, so a numerically lower degree pays more.
                AddRewardBonus(Product.RewardSniper, 5 - (int)requiredDegree);
            }
        }

        private static RewardDegree GetReachedMaxDegree()
        {
            // The float division does not throw when no shots were fired: 0/0 gives NaN, which
            // fails every threshold below, and hits over zero shots give infinity.
            float bulletAccuracy = 100f*Profile.Pilot.BulletHitCount/Profile.Pilot.BulletShotCount;
            float rocketAccuracy = 100f * Profile.Pilot.RocketHitCount / Profile.Pilot.RocketShotCount;
            // Accuracy counts only after 100 frags on players, and both bullet and rocket accuracy
            // must reach a threshold; the weaker of the two decides the degree.
            if (Profile.Pilot.FragsOnPlayers >= 100)
            {
                if (bulletAccuracy >= 30 && rocketAccuracy >= 30)
                    return RewardDegree.First;
                if (bulletAccuracy >= 20 && rocketAccuracy >= 20)
                    return RewardDegree.Second;
                if (bulletAccuracy >= 10 && rocketAccuracy >= 10)
                    return RewardDegree.Third;
                if (bulletAccuracy >= 5 && rocketAccuracy >= 5)
                    return RewardDegree.Fourth;
            }
            return RewardDegree.None;
        }

        /// <summary>
        /// Returns 0 for None, so the description then shows a zero percentage.
        /// </summary>
        private int GetAccuracyForDegree(RewardDegree degree)
        {
            switch (degree)
            {
                case RewardDegree.First:
                    return 30;
                case RewardDegree.Second:
                    return 20;
                case RewardDegree.Third:
                    return 10;
                case RewardDegree.Fourth:
                    return 5;
                default:
                    return 0;
            }
        }
    }
}
