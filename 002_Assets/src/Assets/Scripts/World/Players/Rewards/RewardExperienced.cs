/*
 * Defines a tiered flight-time reward in which the pilot's total flight seconds select one of four
 * degrees. Each degree has its own hour threshold, texture and name suffix. CheckAndPresent
 * compares the reached degree with the one already held and, when that comparison passes, presents
 * the reached degree and pays a gold bonus scaled by it; Description shows the same scaled amount.
 */
using UnityEngine;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;

namespace Assets.Scripts.World.Players.Rewards
{
    public class RewardExperienced : RewardBase
    {
        #region Constructors

        public RewardExperienced()
        {

        }

        #endregion


        #region Properties

        public override string Description
        {
            get
            {
                // Argument 0 is the hour threshold of the held degree, and argument 1 is the
                // rounded gold price times 5 minus the degree's integer value, the same multiplier
                // that CheckAndPresent pays.
                return string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.RewardExperiencedDescription),
                    GetHoursForDegree(Degree),
                    Mathf.RoundToInt(PriceManager.GetPrice(Product.RewardExperienced).ValueInSilver / 10000.0f) * (5 - (int)Degree),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Gold));
            }
        }

        public override string Name
        {
            get { return string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.RewardExperiencedName), GetDegreeText()); }
        }

        public override Reward Reward
        {
            get { return Reward.RewardExperienced; }
        }

        public override UnityEngine.Texture Texture
        {
            get
            {
                // None, or any other value, has no texture and yields null.
                switch (Degree)
                {
                    case RewardDegree.First:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardExperienced1"];
                    case RewardDegree.Second:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardExperienced2"];
                    case RewardDegree.Third:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardExperienced3"];
                    case RewardDegree.Fourth:
                        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardExperienced4"];
                    default:
                        return null;
                }
            }
        }

        #endregion


        #region Methods

        public static void CheckAndPresent()
        {
            var reward = RewardHelper.GetCurrentPlayerReward(Reward.RewardExperienced);
            // With no stored reward the held degree is treated as None.
            var currentHighestDegree = (reward != null) ? reward.Degree : RewardDegree.None;

            var reachedMaxDegree = GetReachedMaxDegree();
            // A degree is presented only when the held degree compares greater than the reached
            // one, so the outcome depends on how RewardDegree orders its members.
            if (currentHighestDegree > reachedMaxDegree)
            {
                RewardHelper.PresentReward(new RewardExperienced { DegreeValue = (int)reachedMaxDegree });
                // The bonus multiplier is 5 minus the reached degree's integer value, matching the
                // amount Description shows for that degree.
                AddRewardBonus(Product.RewardExperienced, 5 - (int)reachedMaxDegree);
            }
        }

        private static RewardDegree GetReachedMaxDegree()
        {
            // Thresholds are tested from the largest down so the first match is the highest tier
            // reached; 180000, 108000, 54000 and 18000 seconds are 50, 30, 15 and 5 hours, so
            // 72000 seconds (20 hours) returns Third.
            if (Profile.Pilot.FlightSeconds >= 180000)
            {
                return RewardDegree.First;
            }
            if (Profile.Pilot.FlightSeconds >= 108000)
            {
                return RewardDegree.Second;
            }
            if (Profile.Pilot.FlightSeconds >= 54000)
            {
                return RewardDegree.Third;
            }
            if (Profile.Pilot.FlightSeconds >= 18000)
            {
                return RewardDegree.Fourth;
            }
            return RewardDegree.None;
        }

        private int GetHoursForDegree(RewardDegree degree)
        {
            // Mirrors the thresholds in GetReachedMaxDegree, expressed in hours; None and any
            // other value give 0.
            switch (degree)
            {
                case RewardDegree.First:
                    return 50;
                case RewardDegree.Second:
                    return 30;
                case RewardDegree.Third:
                    return 15;
                case RewardDegree.Fourth:
                    return 5;
                default:
                    return 0;
            }
        }

        #endregion
    }
}
