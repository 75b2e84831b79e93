/*
 * Maps each Reward enum value to one lazily created, shared RewardBase instance and matches those
 * instances against the current pilot's saved RewardData entries by unique key. A lookup copies
 * the saved degree onto the shared instance, so every holder of that instance sees the degree last
 * read. Presenting a reward first writes or updates the pilot's entry. It then synchronizes the
 * profile with player prefs, queues the reward once per key in a static show list, and logs an
 * event named after the enum value. The show list keeps growing until ClearRewardsToShow swaps in
 * a new one.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData;
using UnityEngine;

namespace Assets.Scripts.World.Players.Rewards
{
    public static class RewardHelper
    {
        /// <summary>
        /// Holds one instance per enum value, created on first request in GetRewardBaseByRewardEnum
        /// and never removed. Because the instances are shared, a DegreeValue written by
        /// GetCurrentPlayerReward stays on them for every later caller, including
        /// AllPossibleRewards.
        /// </summary>
        private static readonly Dictionary<Reward, RewardBase> rewardCacheForGet = new Dictionary<Reward, RewardBase>();
        /// <summary>
        /// Holds the rewards presented since the last ClearRewardsToShow, at most one per UniqueKey
        /// as enforced by AddRewardToShow. It is not readonly because clearing replaces the list
        /// instead of emptying it.
        /// </summary>
        private static List<RewardBase> rewardsToShow = new List<RewardBase>();

        /// <summary>
        /// Lists the rewards the current pilot owns, in the order Enum.GetValues returns. Each item
        /// carries the degree just read from the profile.
        /// </summary>
        public static List<RewardBase> AllGottenRewardsForCurrentPilot
        {
            get
            {
                var list = new List<RewardBase>();

                // Every enum value goes through GetRewardBaseByRewardEnum, so a Reward member
                // without a case there makes this property throw.
                foreach (Reward reward in Enum.GetValues(typeof(Reward)))
                {
                    // This call also writes the saved degree onto the shared cached instance, even
                    // for values that the filter below then drops.
                    RewardBase getCurrentPlayerReward = GetCurrentPlayerReward(reward);

                    // Null means the pilot has no saved entry whose key matches this reward.
                    if (getCurrentPlayerReward == null)
                    {
                        continue;
                    }

                    // Only values from RewardSniper (17) upward are listed. Lower values are still
                    // resolved and matched above, but they are filtered out here.
                    if (reward >= Reward.RewardSniper)
                    {
                        list.Add(getCurrentPlayerReward);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Every listable definition, using the same cutoff, RewardSniper, as
        /// AllGottenRewardsForCurrentPilot. Because this returns the shared cached instances, it
        /// also shows any DegreeValue left on them by an earlier lookup.
        /// </summary>
        public static List<RewardBase> AllPossibleRewards
        {
            get
            {
                var list = new List<RewardBase>();

                // As with the owned list, a Reward member without a matching case makes this
                // throw. No profile lookup is done here, so ownership plays no part in the result.
                foreach (Reward reward in Enum.GetValues(typeof(Reward)))
                {
                    if (reward >= Reward.RewardSniper)
                    {
                        list.Add(GetRewardBaseByRewardEnum(reward));
                    }
                }

                return list;
            }
        }

        public static List<RewardBase> RewardsToShow
        {
            // Returns the live list, so callers see later additions until ClearRewardsToShow
            // replaces it. A reference taken before clearing keeps the old contents.
            get { return rewardsToShow; }
        }

        public static void ClearRewardsToShow()
        {
            // Assigns a new list rather than emptying the old one, so lists already handed out by
            // RewardsToShow are left unchanged.
            rewardsToShow = new List<RewardBase>();
        }

        /// <summary>
        /// Resolves the shared cached instance first, so a match updates DegreeValue on that
        /// instance for all its holders.
        /// </summary>
        public static RewardBase GetCurrentPlayerReward(Reward reward)
        {
            var rewardBase = GetRewardBaseByRewardEnum(reward);
            return GetCurrentPlayerReward(rewardBase);
        }

        /// <summary>
        /// Scans the pilot's saved entries in order and stops at the first whose RewardKey equals
        /// the reward's UniqueKey. It returns the passed instance itself, not a copy. For example,
        /// an entry with degree 3 sets DegreeValue to 3 on the argument and returns it. With no
        /// match it returns null and leaves DegreeValue as it was. A fresh instance passed in gets
        /// its degree updated the same way as a cached one.
        /// </summary>
        public static RewardBase GetCurrentPlayerReward(RewardBase rewardBase)
        {
            foreach (RewardData rewardData in Profile.Pilot.Rewards)
            {
                if (rewardData.RewardKey == rewardBase.UniqueKey)
                {
                    rewardBase.DegreeValue = rewardData.RewardDegree;
                    return rewardBase;
                }
            }

            return null;
        }

        public static RewardBase GetRewardBaseByRewardEnum(Reward reward)
        {
            // Each case adds its concrete type to the cache on first use and returns the cached
            // object after that, so repeated calls for one value yield the same instance. The
            // earlier cases key the cache with the literal enum member and the later ones with the
            // reward argument; inside a case these are the same value.
            switch (reward)
            {
                case Reward.AirForceCross:
                    if (!rewardCacheForGet.ContainsKey(Reward.AirForceCross))
                    {
                        rewardCacheForGet.Add(Reward.AirForceCross, new RewardAirForceCross());
                    }
                    return rewardCacheForGet[Reward.AirForceCross];

                case Reward.AirForceMedalOfHonor:
                    if (!rewardCacheForGet.ContainsKey(Reward.AirForceMedalOfHonor))
                    {
                        rewardCacheForGet.Add(Reward.AirForceMedalOfHonor, new RewardAirForceMedalOfHonor());
                    }
                    return rewardCacheForGet[Reward.AirForceMedalOfHonor];

                case Reward.AirmansMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.AirmansMedal))
                    {
                        rewardCacheForGet.Add(Reward.AirmansMedal, new RewardAirmansMedal());
                    }
                    return rewardCacheForGet[Reward.AirmansMedal];

                case Reward.AirMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.AirMedal))
                    {
                        rewardCacheForGet.Add(Reward.AirMedal, new RewardAirMedal());
                    }
                    return rewardCacheForGet[Reward.AirMedal];

                case Reward.BronzeStarMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.BronzeStarMedal))
                    {
                        rewardCacheForGet.Add(Reward.BronzeStarMedal, new RewardBronzeStarMedal());
                    }
                    return rewardCacheForGet[Reward.BronzeStarMedal];

                case Reward.DistinguishedFlyingCross:
                    if (!rewardCacheForGet.ContainsKey(Reward.DistinguishedFlyingCross))
                    {
                        rewardCacheForGet.Add(Reward.DistinguishedFlyingCross, new RewardDistinguishedFlyingCross());
                    }
                    return rewardCacheForGet[Reward.DistinguishedFlyingCross];

                case Reward.GoldStarOfHero:
                    if (!rewardCacheForGet.ContainsKey(Reward.GoldStarOfHero))
                    {
                        rewardCacheForGet.Add(Reward.GoldStarOfHero, new RewardGoldStarOfHero());
                    }
                    return rewardCacheForGet[Reward.GoldStarOfHero];

                case Reward.MedalOfCourage:
                    if (!rewardCacheForGet.ContainsKey(Reward.MedalOfCourage))
                    {
                        rewardCacheForGet.Add(Reward.MedalOfCourage, new RewardMedalOfCourage());
                    }
                    return rewardCacheForGet[Reward.MedalOfCourage];

                case Reward.MedalOfHonor:
                    if (!rewardCacheForGet.ContainsKey(Reward.MedalOfHonor))
                    {
                        rewardCacheForGet.Add(Reward.MedalOfHonor, new RewardMedalOfHonor());
                    }
                    return rewardCacheForGet[Reward.MedalOfHonor];

                case Reward.MedalOfOrderForServicesToMotherland:
                    if (!rewardCacheForGet.ContainsKey(Reward.MedalOfOrderForServicesToMotherland))
                    {
                        rewardCacheForGet.Add(Reward.MedalOfOrderForServicesToMotherland, new RewardMedalOfOrderForServicesToMotherland());
                    }
                    return rewardCacheForGet[Reward.MedalOfOrderForServicesToMotherland];

                case Reward.NesterovMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.NesterovMedal))
                    {
                        rewardCacheForGet.Add(Reward.NesterovMedal, new RewardNesterovMedal());
                    }
                    return rewardCacheForGet[Reward.NesterovMedal];

                case Reward.OrderForSpecialServices:
                    if (!rewardCacheForGet.ContainsKey(Reward.OrderForSpecialServices))
                    {
                        rewardCacheForGet.Add(Reward.OrderForSpecialServices, new RewardOrderForSpecialServices());
                    }
                    return rewardCacheForGet[Reward.OrderForSpecialServices];

                case Reward.PurpleHeartMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.PurpleHeartMedal))
                    {
                        rewardCacheForGet.Add(Reward.PurpleHeartMedal, new RewardPurpleHeartMedal());
                    }
                    return rewardCacheForGet[Reward.PurpleHeartMedal];

                case Reward.GoldStarMedal:
                    if (!rewardCacheForGet.ContainsKey(Reward.GoldStarMedal))
                    {
                        rewardCacheForGet.Add(Reward.GoldStarMedal, new RewardGoldStarMedal());
                    }
                    return rewardCacheForGet[Reward.GoldStarMedal];

                case Reward.StGeorgeCrossOf1StDegree:
                    if (!rewardCacheForGet.ContainsKey(Reward.StGeorgeCrossOf1StDegree))
                    {
                        rewardCacheForGet.Add(Reward.StGeorgeCrossOf1StDegree, new RewardStGeorgeCrossOf1StDegree());
                    }
                    return rewardCacheForGet[Reward.StGeorgeCrossOf1StDegree];

                case Reward.StGeorgeCrossOf4ThDegree:
                    if (!rewardCacheForGet.ContainsKey(Reward.StGeorgeCrossOf4ThDegree))
                    {
                        rewardCacheForGet.Add(Reward.StGeorgeCrossOf4ThDegree, new RewardStGeorgeCrossOf4ThDegree());
                    }
                    return rewardCacheForGet[Reward.StGeorgeCrossOf4ThDegree];

                case Reward.RewardSniper:
                    if (!rewardCacheForGet.ContainsKey(Reward.RewardSniper))
                    {
                        rewardCacheForGet.Add(Reward.RewardSniper, new RewardSniper());
                    }
                    return rewardCacheForGet[Reward.RewardSniper];
                case Reward.RewardWarrior:
                    if (!rewardCacheForGet.ContainsKey(Reward.RewardWarrior))
                    {
                        rewardCacheForGet.Add(Reward.RewardWarrior, new RewardWarrior());
                    }
                    return rewardCacheForGet[Reward.RewardWarrior];
                case Reward.RewardExperienced:
                    if (!rewardCacheForGet.ContainsKey(Reward.RewardExperienced))
                    {
                        rewardCacheForGet.Add(Reward.RewardExperienced, new RewardExperienced());
                    }
                    return rewardCacheForGet[Reward.RewardExperienced];

                case Reward.RewardImmortal:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardImmortal());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardImmortalGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardImmortalGold());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardAssasin:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardAssasin());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardAssasinGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardAssasinGold());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardBulletproof:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardBulletproof());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardBulletproofGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardBulletproofGold());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardHeadhunter:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardHeadhunter());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardHeadhunterGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardHeadhunterGold());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardMassiveKiller:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardMassiveKiller());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardMassiveKillerGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardMassiveKillerGold());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardProdigy:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardProdigy());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardProdigyGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardProdigyGold());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardVendetta:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardVendetta());
                    }
                    return rewardCacheForGet[reward];

                case Reward.RewardVendettaGold:
                    if (!rewardCacheForGet.ContainsKey(reward))
                    {
                        rewardCacheForGet.Add(reward, new RewardVendettaGold());
                    }
                    return rewardCacheForGet[reward];

                // Any value reaching here throws an ArgumentOutOfRangeException built from the
                // value's name.
                default:
                    throw new ArgumentOutOfRangeException(reward + " reward is not implemented.");
            }
        }

        /// <summary>
        /// Tests ownership through GetCurrentPlayerReward, so when the pilot owns the reward this
        /// also refreshes DegreeValue on the cached instance.
        /// </summary>
        public static bool HasCurrentPilotGotReward(Reward reward)
        {
            return GetCurrentPlayerReward(reward) != null;
        }

        /// <summary>
        /// Runs the same test on a given instance; a match overwrites that instance's DegreeValue.
        /// </summary>
        public static bool HasCurrentPilotGotReward(RewardBase reward)
        {
            return GetCurrentPlayerReward(reward) != null;
        }

        /// <summary>
        /// Presents the shared cached instance with whatever DegreeValue it holds now, which is the
        /// degree last read or set on it.
        /// </summary>
        public static void PresentReward(Reward reward)
        {
            PresentReward(GetRewardBaseByRewardEnum(reward));
        }

        /// <summary>
        /// Records the reward's key and degree on the pilot, synchronizes once, queues the reward
        /// for display, and logs an event. The pilot update is called with false so that the sync
        /// does not run twice. The explicit sync that follows runs after the list has changed, so
        /// it sees the new entry.
        /// </summary>
        public static void PresentReward(RewardBase reward)
        {
            UpdateRewardDataFromRewardsCollectionOfPilot(reward, false);
            Profile.SynchronizeWithPlayerPrefs(false);
            AddRewardToShow(reward);
            // The event name comes from the reward's Reward property, so every degree of one
            // reward logs under the same name.
            StoreKitBinding.LogEvent(reward.Reward.ToString());
        }

        /// <summary>
        /// Compares by UniqueKey rather than by reference. A fresh instance for a reward that is
        /// already queued is dropped, and the earlier instance stays in the list with its earlier
        /// DegreeValue.
        /// </summary>
        private static void AddRewardToShow(RewardBase reward)
        {
            var found = false;
            foreach (RewardBase tmpReward in rewardsToShow)
            {
                if (tmpReward.UniqueKey == reward.UniqueKey)
                {
                    found = true;
                }
            }

            if (!found)
            {
                rewardsToShow.Add(reward);
            }
        }

        /// <summary>
        /// Inserts or updates a RewardData for the reward's UniqueKey. If an entry exists, its
        /// degree is overwritten in place and the first match ends the scan; otherwise the new
        /// entry is appended. For example, a saved degree of 2 and a reward with DegreeValue 3
        /// leave one entry with degree 3, not two entries.
        /// </summary>
        private static void UpdateRewardDataFromRewardsCollectionOfPilot(RewardBase reward, bool needToSynchronizeWithPlayerPrefs = true)
        {
            var rewardData = new RewardData(reward.UniqueKey, reward.DegreeValue);
            var found = false;
            foreach (RewardData tmpRewardData in Profile.Pilot.Rewards)
            {
                if (rewardData.RewardKey == tmpRewardData.RewardKey)
                {
                    tmpRewardData.RewardDegree = rewardData.RewardDegree;
                    rewardData = tmpRewardData;
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                Profile.Pilot.Rewards.Add(rewardData);
            }

            // The default of true serves direct callers. PresentReward passes false because it
            // synchronizes on its own right afterwards.
            if (needToSynchronizeWithPlayerPrefs)
            {
                Profile.SynchronizeWithPlayerPrefs(false);
            }
        }
    }
}
