/*
 * Collects a player's statistics for one round in static fields, then tests reward conditions
 * against them. Init must run at round start: it clears every counter and stores the level and
 * health that later thresholds are measured against. During the round AddDeath, AddKill and
 * AddDamage update the counters. At the end CheckReward is asked about each Reward value. Each
 * reward has a normal and a gold check with non-overlapping ranges, so for the same statistics at
 * most one of the pair returns true.
 */
using System.Collections.Generic;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
	/// <summary>
	/// The class represents a set of rewards given to a player for various
	/// circumstances during a round
	/// </summary>
    internal static class RoundRewards
    {
        /// <summary>
        /// Used as a level gap for prodigy kills: a level 5 player counts a level 9 enemy (gap 4)
        /// but not a level 8 one (gap 3).
        /// </summary>
        private const int MassiveKillThreshold = 3;

        /// <summary>
        /// Holds the Time.time of at most the two kills before the current one, so each kill from
        /// the third onward is compared with the kill two places earlier.
        /// </summary>
        private static readonly Queue<float> KillTimers = new Queue<float>();

        private static int countDeath;
        private static int countKill;
        private static int countLeaderKill;
        private static int countMassiveKill;
        private static int countMassiveKillGold;
        private static int countProdigyKill;
        private static int countRevenge;
        /// <summary>
        /// Captured at Init and used as the unit for every damage threshold below.
        /// </summary>
        private static float health;
        /// <summary>
        /// Armed by a death with a known killer and cleared by the next kill, whoever the victim
        /// is.
        /// </summary>
        private static bool isVendetta;
        private static int level;
        private static float totalDamage;
        private static int vendettaEnemyId;
		
		/// <summary>
		/// Initializes the reward system with a new set of statistics.
		/// </summary>
		/// <param name="heliLevel">The current level of the player.</param>
		/// <param name="heliHealth">The current health of the player.</param>
        public static void Init(int heliLevel, float heliHealth)
        {
            level = heliLevel;
            health = heliHealth;

            // vendettaEnemyId is not reset, but with isVendetta false its old value is never
            // compared.
            countDeath = 0;
            countKill = 0;
            countLeaderKill = 0;
            countProdigyKill = 0;
            countMassiveKill = 0;
            countMassiveKillGold = 0;
            countRevenge = 0;
            totalDamage = 0;
            isVendetta = false;
            KillTimers.Clear();
        }

        /// <summary>
        /// A null enemyId still counts the death but leaves the vendetta state unchanged, so an
        /// earlier armed vendetta stays armed.
        /// </summary>
        public static void AddDeath(int? enemyId)
        {
            countDeath++;

            if (enemyId != null)
            {
                isVendetta = true;
                vendettaEnemyId = enemyId.Value;
            }
        }

        public static void AddKill(bool isLeader, int enemyId, int enemyLevel)
        {
            countKill++;
            if (isLeader)
            {
                countLeaderKill++;
            }

            if (enemyLevel - level > MassiveKillThreshold)
            {
                countProdigyKill++;
            }

            // Revenge counts only when the very next kill after the death is that killer, because
            // the following line disarms the vendetta on any kill.
            if (isVendetta && enemyId == vendettaEnemyId)
            {
                countRevenge++;
            }
            isVendetta = false;

            // calculation for massive kills
            if (KillTimers.Count < 2)
            {
                KillTimers.Enqueue(UnityEngine.Time.time);
            }
            else
            {
                // The queue stays at two entries: drop the oldest, add now, and compare now with
                // the dropped time. Kills at 1, 4 and 9 s give 8 s, counting a massive kill but
                // not a gold one. A fourth kill at 12 s compares with 4 s and counts again. A span
                // of 5 s or less bumps both counters.
                float firstTime = KillTimers.Dequeue();
                float currentTime = UnityEngine.Time.time;
                KillTimers.Enqueue(currentTime);
                if (currentTime - firstTime <= 10)
                {
                    countMassiveKill++;
                }

                if (currentTime - firstTime <= 5)
                {
                    countMassiveKillGold++;
                }
            }
        }

        public static void AddDamage(float damage)
        {
            totalDamage += damage;
        }

		#region CheckMethods
        /// <summary>
        /// Reward values not listed fall to the default and return false.
        /// </summary>
        public static bool CheckReward(Reward rewardType)
        {
			switch (rewardType)
			{				
				case Reward.RewardImmortal:
				{
					return CheckImmortal();
				}
				case Reward.RewardBulletproof:
				{
					return CheckBulletproof();
				}
				case Reward.RewardVendetta:
				{
					return CheckVendetta();
				}
				case Reward.RewardHeadhunter:
				{
					return CheckHeadhunter();
				}
				case Reward.RewardMassiveKiller:
				{
					return CheckMassiveKiller();
				}
				case Reward.RewardAssasin:
				{
					return CheckAssasin();
				}
				case Reward.RewardProdigy:
				{
					return CheckProdigy();
				}
				case Reward.RewardImmortalGold:
				{
					return CheckImmortal(true);
				}
				case Reward.RewardBulletproofGold:
				{
					return CheckBulletproof(true);
				}
				case Reward.RewardVendettaGold:
				{
					return CheckVendetta(true);
				}
				case Reward.RewardHeadhunterGold:
				{
					return CheckHeadhunter(true);
				}
				case Reward.RewardMassiveKillerGold:
				{
					return CheckMassiveKiller(true);
				}
				case Reward.RewardAssasinGold:
				{
					return CheckAssasin(true);
				}
				case Reward.RewardProdigyGold:
				{
					return CheckProdigy(true);
				}
				default:
				{
					return false;
				}
			}
        }
		
        private static bool CheckImmortal(bool isGold = false)
        {
            if (isGold)
            {
                // With health 100 and no deaths, an AddDamage total of 500 or more passes gold.
                // 300 to 499.9 passes only the normal check.
                if (countDeath == 0 && totalDamage >= health * 5)
                {
                    return true;
                }
            }
            else
            {
				if (countDeath == 0 && totalDamage >= health * 3 && totalDamage < health * 5)
				{
					return true;
				}
            }

            return false;
        }

        private static bool CheckBulletproof(bool isGold = false)
        {
            if (isGold)
            {
                // Thresholds scale with the death count. With health 100 and 2 deaths, 1000 or
                // more is gold and 600 to 999.9 is normal. Zero deaths always fails both.
                if (countDeath > 0 && totalDamage >= health * 5 * countDeath)
                {
                    return true;
                }
            }
            else
            {
				if (countDeath > 0 && totalDamage >= health * 3 * countDeath && totalDamage < health * 5 * countDeath)
				{
					return true;
				}
            }

            return false;
        }

        private static bool CheckVendetta(bool isGold = false)
        {
            if (isGold)
            {
                if (countRevenge >= 5)
                {
                    return true;
                }
            }
            else
            {
				if (countRevenge >= 3 && countRevenge < 5)
				{
					return true;
				}
            }

            return false;
        }

        private static bool CheckHeadhunter(bool isGold = false)
        {
            if (isGold)
            {
                if (countLeaderKill >= 5)
                {
                    return true;
                }
            }
            else
            {
				if (countLeaderKill >= 3 && countLeaderKill < 5)
				{
					return true;
				}
            }

            return false;
        }

        private static bool CheckMassiveKiller(bool isGold = false)
        {
            if (isGold)
            {
                if (countMassiveKillGold > 0)
                {
                    return true;
                }
            }
            else
            {
                // Requiring no gold-window kill keeps this exclusive of the gold check, since
                // every 5-second kill also counts as a 10-second one.
                if (countMassiveKill > 0 && countMassiveKillGold == 0)
                {
                    return true;
                }
            }

            return false;
        }

        private static bool CheckAssasin(bool isGold = false)
        {
            if (isGold)
            {
                // Damage must stay at or below one health's worth. With health 100, 7 kills and 80
                // damage pass gold; 5 kills pass only the normal check.
                if (countDeath == 0 && countKill >= 7 && totalDamage <= health * 1)
                {
                    return true;
                }
            }
            else
            {
				if (countDeath == 0 && countKill >= 4 && totalDamage <= health * 1 && countKill < 7)
				{
					return true;
				}
            }

            return false;
        }

        private static bool CheckProdigy(bool isGold = false)
        {
            if (isGold)
            {
                if (countProdigyKill >= 7)
                {
                    return true;
                }
            }
            else
            {
				if (countProdigyKill >= 4 && countProdigyKill < 7)
				{
					return true;
				}
            }

            return false;
        }
		#endregion
    }
}
