/*
 * Keeps a rating record per player id, changes it on hits and crashes, exchanges it as a delimited
 * string for syncing, and at round end turns it into experience and money for the local pilot. The
 * round timer lives in the LeftGameTime setter: Tick, SetLeftTime and SynkRating lower it, and
 * reaching zero raises RoundFinished. ParseAndSetRating replaces the whole players dictionary,
 * while allHits accumulates a weighted damage total that sets the size of the round's experience
 * pool. After each change the sorted table is sent to the GUI.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Linq;


using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts;
using Assets.Scripts.Localization;
using Assets.Resources.Objects.Helicopters.Scripts;

using Irrelevant.Assets.Scripts.GUI;

namespace Irrelevant.Assets.Scripts.World.Players  { 
	// FEATURE: Расчет рейтинга игрока и командный рейтинг.

	public class RatingRecord {
		/// <summary>
		/// Signed score that rises when the player hits someone and falls when the player is hit or
		/// crashes.
		/// </summary>
		public float Rating;

		/// <summary>
		/// Counts of positive and of zero-or-negative changes made through AddRating. Shared
		/// changes count toward neither.
		/// </summary>
		public int HitCount;
        public int DeathCount;

        public Vector3 LastPosition;
	}

	/// <summary>
	/// One row of round-end output, built by CalculateExperience for each rated player that still
	/// has a helicopter.
	/// </summary>
	public class RoundResult {		
		public System.Nullable<HelicopterModelType> HelicopterModel 	{ get; set;	}
		
		public int DeathCount 											{ get; set; }
		public float Experience 										{ get; set; }
		public int HitCount												{ get; set; }
		public int Money 												{ get; set; }
		
		public Rank Rank 												{ get; set; }
		public Team Team 												{ get; set; }
		public Color UserColor											{ get; set; }
		public string UserName											{ get; set; }
	}
	
	public class UserHitEventArgs : System.EventArgs {
		public Helicopter Helicopter 			{ get; set; }
		public Helicopter OpponentHelicopter 	{ get; set; }		
	}
	
	public class UserStartDetails {
		public UserStartDetails() {
			RespawnPoint = Vector3.zero;
			UserId = 0;
			Team = Team.Undefined;
		}
		
		public Vector3 RespawnPoint 			{ get; set; }
		public Team Team 						{ get; set; }
		public int UserId 						{ get; set; }
	}

    public class PlayersRating
    {
        #region События (Events).
        public event EventHandler RoundFinished;

        /// <summary>
        /// The default handler keeps the event non-null, so OnUserCrashed calls it without a check.
        /// Its sender is the crashed Helicopter, not this object.
        /// </summary>
        public event EventHandler UserCrashed = delegate(object o, EventArgs e) {
            string operationMessage = string.Format(LocalizationManager.ToLocalizedString(
                                                        LocalizationKey.UserCrashed),
                                                    ((Helicopter)o).UserName);

            GuiManager.Instance.AddMessage(operationMessage, 5.0f);
        };

        /// <summary>
        /// This event also has a default handler that posts the kill message for five seconds, so
        /// OnUserHit raises it without a null check.
        /// </summary>
        public event EventHandler<UserHitEventArgs> UserHit = delegate(object o, UserHitEventArgs e) {
            string operationMessage = string.Format(LocalizationManager.ToLocalizedString(
                                                        LocalizationKey.UserKilled),
                                                    e.Helicopter.UserName,
                                                    e.OpponentHelicopter.UserName);

            GuiManager.Instance.AddMessage(operationMessage, 5.0f);
        };
        #endregion
        #region Константы (Constants).
        private const int MaxRoundExperience = 26000;
        private const int MinRoundExperience = 1000;
        
        /// <summary>
        /// The serialized form is "id:rating,hits,deaths" entries joined by ';', then '|' and
        /// allHits, for example "3:1.5,2,1;7:-0.5,0,1|120".
        /// </summary>
        private const char RatingDelimiter = '|';
        private const char ItemsDelimiter = ';';
        private const char ValuesDelimiter = ':';
        private const char EnumerationDelimiter = ',';

        private const int HelicopterHitExperience = 500;
        private const int StartRating = 0;

        /// <summary>
        /// Upper limit of a hit's worth: CalculateRating returns values between 1 and 2 for
        /// positive ratings.
        /// </summary>
        private const int MaxHitRating = 2;

        #endregion
        #region Private fields.
        /// <summary>
        /// Weighted damage total added by Hit. A larger total raises the experience pool in
        /// CalculateExperience.
        /// </summary>
        private long allHits;
        private float leftGameTime = float.MaxValue;
        private Dictionary<int, RatingRecord> players;
        #endregion
        #region Public properties.
        public bool IsUserCustomServer { get; set; }

        public float LeftGameTime {
            get {
                return leftGameTime;
            }

            private set {
                leftGameTime = value;

                // Reaching zero or below ends the round through FinishRound, which also pins the
                // field to zero.
                if (leftGameTime <= 0f) {
                    FinishRound();
                    return;
                }

                // Truncates to whole seconds for the display; for example, 12.7 puts 12 into
                // LeftTime and the GUI timer.
                var newLeftTime = (int)leftGameTime;

                if (newLeftTime != LeftGameTime) {
                    LeftTime = newLeftTime;
                    GuiManager.Instance.SetTimer(LeftTime);
                }
            }
        }

        public int LeftTime { get; private set; }

        public int PlayersCount {
            get {
                return (players != null) ? players.Count : 0;
            }
        }
        #endregion
        #region Public methods.
        /// <summary>
        /// ParseAndSetRating must run before UpdatePlayers because it creates the players
        /// dictionary that UpdatePlayers reads. With no start rating, the table is seeded from the
        /// given helicopters; otherwise the string alone decides who is rated.
        /// </summary>
        public PlayersRating(List<Helicopter> helicopters, float gameTime, string startRating = null)
        {
            GuiManager.Instance.ShowTimer(true);

            LeftGameTime = gameTime;

            ParseAndSetRating(startRating);
            if (String.IsNullOrEmpty(startRating))
                UpdatePlayers(helicopters);

            var userHelicopter = PlayerFactory.GetMineHelicopter();

            // The local helicopter must exist here, because its rank and maximum hit points are
            // read directly.
            RoundRewards.Init((int)userHelicopter.Rank, userHelicopter.HelicopterInfo.MaxHitPoints.Value);
        }

        /// <summary>
        /// Sorts the final table by rating, derives a pool size from allHits, and gives each rated
        /// player with a helicopter experience on a curve over a shifted rating, plus money.
        /// winTeam comes from GetWinTeam, and only the local pilot's row changes the profile.
        /// </summary>
        public Dictionary<int, RoundResult> CalculateExperience(string ratingString, out Team winTeam) {
            // Free-fly training uses a smaller range, 500 to 13000, instead of 1000 to 26000.
            int maxRoundExperience = PlayerFactory.IsTrainingFreeFlyMission ? 13000 : MaxRoundExperience;
            int minRoundExperience = PlayerFactory.IsTrainingFreeFlyMission ? HelicopterHitExperience : MinRoundExperience;

            GuiManager.Instance.SetTimer(0);

            // The field is written directly rather than through LeftGameTime, so the setter does
            // not call FinishRound again.
            leftGameTime = 0.0f;
            LeftTime = 0;

            ParseAndSetRating(ratingString);

            var roundResults = new Dictionary<int, RoundResult>();            

            List<KeyValuePair<int, RatingRecord>> ratingTable = GetRatingTable(out winTeam);

            if (ratingTable.Count > 0) {
                // The table is sorted highest first, so this last entry holds the lowest rating.
                KeyValuePair<int, RatingRecord> firstResult = ratingTable[ratingTable.Count - 1];

                // Adding its absolute value shifts a negative lowest rating to 0; for example,
                // ratings 3, 0.5 and -2 become 5, 2.5 and 0.
                float zeroRating = Mathf.Abs(firstResult.Value.Rating);

                // At allHits 0 the power is 1 and the pool start equals the minimum. As allHits
                // grows, the start approaches the maximum.
                float startRoundExperience = maxRoundExperience -
                                             (maxRoundExperience - minRoundExperience) *
                                                Mathf.Pow(1.0f + 1.0f / Options.RoundStake, -allHits);
                        
                Helicopter userHelicopter = PlayerFactory.GetMineHelicopter();

                if (userHelicopter != null) {
                    // Both multipliers come from the local helicopter's model and are applied to
                    // every player's row.
                    float experienceMultiplier = RankHelper.GetHelicopterExperienceMultiplier(userHelicopter.HelicopterModelType.GetValueOrDefault());
                    float moneyMultiplier = RankHelper.GetHelicopterMoneyMultiplier(userHelicopter.HelicopterModelType.GetValueOrDefault());

                    Dictionary<int, Helicopter> helicopters = PlayerFactory.GetHelicoptersDictionary();

                    foreach (KeyValuePair<int, RatingRecord> kvp in ratingTable) {
                        int playerId = kvp.Key;

                        // Rated ids without a helicopter get no result.
                        if (helicopters.ContainsKey(playerId)) {
                            Helicopter helicopter = helicopters[playerId];

                            float modifiedRating = kvp.Value.Rating + zeroRating;
                            // Experience climbs from the minimum toward the pool start as the
                            // shifted rating grows. For example, start 5000, minimum 1000 and
                            // shifted rating 2 give 5000 - 4000 × 1.4^-2 ≈ 2959 before the
                            // multiplier.
                            float baseRoundExperience = (startRoundExperience -
                                                       (startRoundExperience - minRoundExperience) *
                                                        Mathf.Pow(1.4f, -modifiedRating)) *
                                                       experienceMultiplier;

                            int roundMoney = Mathf.RoundToInt(baseRoundExperience * moneyMultiplier);

                            // Money is the experience times the money multiplier, rounded. A
                            // UserId of -1 gets the near-white color instead of a per-id color.
                            var roundResult = new RoundResult {
                                Experience = baseRoundExperience,
                                Money = roundMoney,                            

                                HitCount = kvp.Value.HitCount,
                                DeathCount = kvp.Value.DeathCount,

                                Team = helicopter.PlayerTeam,

                                // Игрок.
                                Rank = helicopter.Rank,
                                HelicopterModel = helicopter.HelicopterModelType,
                                UserName = helicopter.UserName,
                                UserColor = helicopter.UserId != -1 ?
                                            Irrelevant.Assets.Scripts.GUI.GuiColorManager.GetColorById(helicopter.UserId) :
                                            ColorHelper.AlmostWhiteColor
                            };

                            roundResults.Add(playerId, roundResult);
                        }
                    }
                }

                // This runs even when the local helicopter was missing and no rows were built, so
                // the rank comparison still happens.
                AddExperienceAndMoney(roundResults, winTeam);

                // Win and loss statistics are skipped in free-fly training and on custom servers.
                if (!PlayerFactory.IsTrainingFreeFlyMission && !IsUserCustomServer) {
                    CalculateGameStatistic(ratingTable);
                }
            }

            return roundResults;
        }

        /// <summary>
        /// In death match and team games, a crash costs the player their own current hit worth; for
        /// example, rating 0 gives 1.5^0 = 1, so the rating drops to -1. Other game types change no
        /// rating.
        /// </summary>
        public void CollisionDeath(int playerId) {
            switch (Options.GameType) {
                case GameType.DeathMatch:
                case GameType.TeamGame:
                    float zeroRating = CalculateRating(playerId);
                    AddRating(playerId, -zeroRating);                    
                    break;
            }

            Helicopter helicopter = PlayerFactory.GetHelicopter(playerId);

            if (helicopter != null) {
                OnUserCrashed(helicopter);

                // Records a death for the local player with no killer id.
                if (helicopter.IsMine)
                    RoundRewards.AddDeath(null);
            }

            UpdateRatingTable();
        }

        public void FinishRound() {
            leftGameTime = 0.0f;
            OnRoundFinished(new EventArgs());
        }

        /// <summary>
        /// Ratings are written with the invariant culture so ParseAndSetRating reads a decimal
        /// point back on any machine. The '|' and allHits are appended even when players is null.
        /// </summary>
        public string GetRatingString() {
            StringBuilder ratingStringBuilder = new StringBuilder();

            if (players != null) {
                bool first = true;

                foreach (KeyValuePair<int, RatingRecord> player in players) {
                    ratingStringBuilder.AppendFormat(CultureInfo.InvariantCulture,
                                                     "{0}{1}{2}{3}{4}{5}{4}{6}", first ? string.Empty : ItemsDelimiter.ToString(), 
                                                     player.Key, ValuesDelimiter, 
                                                     player.Value.Rating, EnumerationDelimiter,
                                                     player.Value.HitCount, player.Value.DeathCount);

                    first = false;
                }
            }

            ratingStringBuilder.AppendFormat("{0}{1}", RatingDelimiter, allHits);

			return ratingStringBuilder.ToString();
        }

        public List<KeyValuePair<int, RatingRecord>> GetRatingTable(out Team winTeam) {
            List<KeyValuePair<int, RatingRecord>> ratingTable = players.ToList();
            
            // Negating CompareTo sorts the highest rating first. The sort works on a copy, so the
            // dictionary itself is untouched.
            ratingTable.Sort(delegate(KeyValuePair<int, RatingRecord> o1, KeyValuePair<int, RatingRecord> o2) {
            	return -o1.Value.Rating.CompareTo(o2.Value.Rating);
            });

            winTeam = GetWinTeam();

            return ratingTable;
        }

        /// <summary>
        /// Adds damage, weighted by the given player's current hit worth, to allHits and truncates
        /// the result. For example, damage 40 against worth 1 adds 40, or 320 in a Victim game with
        /// 4 rated players.
        /// </summary>
        public void Hit(int playerId, int damage) {
            float zeroRating = CalculateRating(playerId);
            allHits += (long)(damage * zeroRating * ((Options.GameType == GameType.Victim) ? 2 * players.Count : 1));
        }

        public void HitOpponent(int playerId, int opponentPlayerId) {
            // The worth is read from the opponent's rating before this hit changes it.
            float zeroRating = CalculateRating(opponentPlayerId);

            Helicopter helicopter = PlayerFactory.GetHelicopter(playerId);
            Helicopter opponentHelicopter = PlayerFactory.GetHelicopter(opponentPlayerId);
            
            if (helicopter != null && opponentHelicopter != null) {
                if (helicopter.IsMine) {
                    Team winTeam;
                    List<KeyValuePair<int, RatingRecord>> ratingTable = GetRatingTable(out winTeam);

                    // ratingTable[0] is the current leader. The list cannot be empty, because
                    // CalculateRating above added the opponent if it was missing. AddKill learns
                    // whether the player hit was leading.
                    if (!opponentHelicopter.IsAi) {
                        var winner = ratingTable[0];

                        RoundRewards.AddKill(winner.Key == opponentPlayerId, opponentPlayerId, (int)opponentHelicopter.Rank);
                    }
                }
            }

            switch (Options.GameType) {
                case GameType.DeathMatch:
                case GameType.TeamGame:
                    // The shooter gains the full worth and the opponent loses half; for example,
                    // an opponent at rating 0 gives +1 and -0.5.
                    AddRating(playerId, zeroRating);
                    AddRating(opponentPlayerId, (-zeroRating / 2.0f));
                    break;
            }

            if (helicopter != null && opponentHelicopter != null) {
                OnUserHit(new UserHitEventArgs() {
                           Helicopter = helicopter,
                           OpponentHelicopter = opponentHelicopter
                      });

                if (helicopter.IsMine) {
                    // Immediate experience for the local shooter is worth × 500 × hit multiplier,
                    // halved in free-fly training; for example, worth 1 with equal models gives
                    // 500 × 2.51 ≈ 1255.
                    int addition = Mathf.RoundToInt(zeroRating * 500.0f * GetHitMultiplier(helicopter, opponentHelicopter) *
                                                     (PlayerFactory.IsTrainingFreeFlyMission ? 0.5f : 1.0f));
                    Profile.Pilot.AddExperience(addition);

                    GuiManager.Instance.AddMessage("+" + addition + " XP", 5.0f);
                }

                if (opponentHelicopter.IsMine) {
                    // When the local player is hit, the death is recorded against the shooter's
                    // id.
                    RoundRewards.AddDeath(playerId);
                }
            }

            UpdateRatingTable();
        }

        /// <summary>
        /// Unknown ids are ignored rather than added.
        /// </summary>
        public void SetLastPosition(int userId, Vector3 position) {
            if (players.ContainsKey(userId)) {
                RatingRecord record = players[userId];
                record.LastPosition = position;
            }
        }

        public void SetLeftTime(float leftTime) {
            LeftGameTime = leftTime;
        }

        /// <summary>
        /// The time is set first, which may end the round, and then the whole table is replaced by
        /// the received string.
        /// </summary>
        public void SynkRating(string ratingString, float leftTime) {
            LeftGameTime = leftTime;
            ParseAndSetRating(ratingString);

            UpdateRatingTable();
        }

        /// <summary>
        /// The LeftGameTime setter handles reaching zero.
        /// </summary>
        public void Tick(float time) {
            LeftGameTime -= time;
        }

        public void UpdatePlayers(List<Helicopter> helicopters) {
            // Does nothing when the counts match. Otherwise, it adds visible helicopters with a
            // positive UserId and removes ids that have no non-null helicopter.
            if (helicopters.Count != players.Count) {
                foreach (Helicopter h in helicopters) {
                    if (h != null && h.UserId > 0 && h.Model.Visible) 
                        InitializePlayer(h.UserId);
                }

                ClearDisconnectedPlayers(helicopters);
                UpdateRatingTable();
            }
        }
        #endregion
        #region Private methods.
        /// <summary>
        /// Money goes to the local pilot only when there is no winning team (not a team game, or a
        /// tie) or when the pilot is on the winning team. Experience is added either way. A rank
        /// change after these awards sets HasPlayedGoodGame.
        /// </summary>
        private static void AddExperienceAndMoney(Dictionary<int, RoundResult> roundResults, Team winTeam) {
            foreach (var roundResult in roundResults) {
                var value = roundResult.Value;

                if (winTeam == Team.Undefined || winTeam == value.Team) {
                    if (PlayerFactory.IsMineHelicopter(roundResult.Key))
                        Profile.Pilot.AddMoneyWithBoost(value.Money);
                }

                if (PlayerFactory.IsMineHelicopter(roundResult.Key))
                    Profile.Pilot.AddExperience(Mathf.RoundToInt(value.Experience));
            }

            CommonGameObject.Instance.NewRank = Profile.Pilot.Rank;

            if (CommonGameObject.Instance.OldRank != CommonGameObject.Instance.NewRank) {
                CommonGameObject.Instance.HasPlayedGoodGame = true;
            }
        }        

        private static void CalculateGameStatistic(List<KeyValuePair<int, RatingRecord>> ratingTable) {
            // i is the 1-based position in the descending table: first place counts a win, last
            // place a loss, and places in between count neither. A one-row table counts as a win,
            // because i == 1 is checked first.
            var i = 0;
            foreach (var ratingRecord in ratingTable) {
                i++;

                if (PlayerFactory.IsMineHelicopter(ratingRecord.Key)) {
                    switch (Options.GameType) {
                        case GameType.DeathMatch: 
                            if (i == 1) {
                                Profile.Pilot.DeathMatchWonNotOnlyBot++;                                
                            } else if (i == ratingTable.Count) {
                                Profile.Pilot.DeathMatchLost++;
                            } 
                            break;
                        case GameType.TeamGame: 
                            if (i == 1) {
                                Profile.Pilot.TeamWonNotOnlyBot++;
                            } else if (i == ratingTable.Count) {
                                Profile.Pilot.TeamLost++;
                            }

                            break;
                        case GameType.Victim: 
                            if (i == 1) {
                                Profile.Pilot.VictimWonNotOnlyBot++;
                            } else if (i == ratingTable.Count) {
                                Profile.Pilot.VictimLost++;
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The change is rounded to three decimals before adding, so 0.510204 adds 0.51. Positive
        /// changes count a hit and zero or negative ones a death, unless isShare is set. Unknown
        /// ids are ignored.
        /// </summary>
        private void AddRating(int playerId, float rating, bool isShare = false) {
            if (players.ContainsKey(playerId)) {
                RatingRecord record = players[playerId];
                record.Rating += (float)System.Math.Round(rating, 3);
                
                if (!isShare) {
                    if (rating > 0.0f) {
                        record.HitCount++;
                    } else {
                        record.DeathCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a rating to a hit worth. Positive ratings give 2 - 1.4^-r, between 1 and 2; zero
        /// and negative ratings give 1.5^r, at most 1. For example, rating 2 gives about 1.49 and
        /// rating -2 about 0.44. Reading the rating adds an unknown player.
        /// </summary>
        private float CalculateRating(int playerId) {
            float rating = GetPlayerRating(playerId);

			float zeroRating;
            if (rating > 0.0f) {
                zeroRating = MaxHitRating - Mathf.Pow(1.4f, -rating);
            } else {
                zeroRating = Mathf.Pow(1.5f, rating);
            }

        	return zeroRating;
        }

        private void ClearDisconnectedPlayers(IEnumerable<Helicopter> helicopters) {
            List<int> helicoptersIds = (from h in helicopters
                                        where h != null
                                        select h.UserId).ToList();
            // Keys are copied first so entries can be removed while looping.
            List<int> playersIds = players.Keys.ToList();

            foreach (int id in playersIds) {
                if (!helicoptersIds.Contains(id) && players.ContainsKey(id)) {
                    players.Remove(id);
                }
            }
        }

        /// <summary>
        /// Subtracts the full amount from every other player as a share, so hit and death counts
        /// stay unchanged. With a single player nothing happens.
        /// </summary>
        private void DecreaseRating(int ownPlayerId, float ratingToDecrease) {
            var playersIds = players.Keys.ToList();

            if (playersIds.Count > 1) {
                foreach (int playerId in playersIds) {
                    if (playerId != ownPlayerId)
                        AddRating(playerId, -ratingToDecrease, true);
                }
            }
        }

        /// <summary>
        /// Starts at 2.51 and adds the opponent model's experience multiplier minus the shooter's,
        /// so an opponent model with a higher multiplier yields more.
        /// </summary>
        private float GetHitMultiplier(Helicopter ownHelicopter, Helicopter opponentHelicopter) {
            float multiplier = RankHelper.GetHelicopterExperienceMultiplier((opponentHelicopter.HelicopterModelType.GetValueOrDefault()))
                                   - RankHelper.GetHelicopterExperienceMultiplier((ownHelicopter.HelicopterModelType.GetValueOrDefault()));

            return 2.51f + multiplier;
        }

        /// <summary>
        /// Linear scan over all helicopters except userId. Returns null when there are no others.
        /// </summary>
        private Helicopter GetNearestHelicopter(int userId, Vector3 position) {
            Helicopter nearestHelicopter = null;
            float nearestDistance = float.MaxValue;

            var helicopters = PlayerFactory.GetHelicoptersList();

            foreach (Helicopter helicoper in helicopters) {
                if (helicoper.UserId != userId) {
                    float distance = Vector3.Distance(helicoper.Transform.position, position);

                    if (distance < nearestDistance) {
                        nearestHelicopter = helicoper;
                        nearestDistance = distance;
                    }
                }
            }

            return nearestHelicopter;
        }

        /// <summary>
        /// Creates an empty record for an unknown id, so reading a rating can grow the table.
        /// </summary>
        private float GetPlayerRating(int playerId) {
            InitializePlayer(playerId);

            float rating = players[playerId].Rating;
            return rating;
        }

        /// <summary>
        /// Only team games have a winner: the team whose rated players' ratings sum higher. Equal
        /// sums and other game types give Team.Undefined, and rated ids without a helicopter count
        /// for neither team.
        /// </summary>
        private Team GetWinTeam() {
            Team winTeam = Team.Undefined;
            
            if (Options.GameType == GameType.TeamGame) {
                Dictionary<int, Helicopter> helicopters = PlayerFactory.GetHelicoptersDictionary();

                float team1Sum = Sum(helicopters, Team.Team1);
                float team2Sum = Sum(helicopters, Team.Team2);

                if (team1Sum > team2Sum) {
                    winTeam = Team.Team1;
                } else if (team2Sum > team1Sum) {
                    winTeam = Team.Team2;
                }
            }
            
            return winTeam;
        }    
        
        private void InitializePlayer(int playerId) {
            if (!players.ContainsKey(playerId)) {
                players.Add(playerId, new RatingRecord());
                Helicopter.SendMineOptions();
            }
        }

        private void OnRoundFinished(EventArgs e) {
            // Copying the delegate before the null check keeps a handler removed in between from
            // causing a call through null.
            EventHandler handler = RoundFinished;

            if (handler != null) {
                handler(this, e);
            }
        }

        private void OnUserCrashed(Helicopter helicopter) {
            UserCrashed(helicopter, new EventArgs());
        }
        
        private void OnUserHit(UserHitEventArgs e) {
            UserHit(this, e);
        }

        /// <summary>
        /// Always starts a new dictionary, so earlier records are dropped even for an empty string.
        /// allHits is replaced only when the string has a '|' part.
        /// </summary>
        private void ParseAndSetRating(string rating) {
            players = new Dictionary<int, RatingRecord>();

            if (!string.IsNullOrEmpty(rating)) {
                string[] spliters = rating.Split(RatingDelimiter);

                if (spliters.Length >= 2) {
                    string[] playersRatingString = spliters[0].Split(ItemsDelimiter);
                    foreach (string playerRatingString in playersRatingString) {
                        string[] playerSplitters = playerRatingString.Split(ValuesDelimiter);
                        if (playerSplitters.Length >= 2) {
                            int id = 0;
                            // A non-numeric id becomes 0. Entries without ':' were skipped above,
                            // while fewer than three values or a duplicate id throws.
                            int.TryParse(playerSplitters[0], out id);

                            string[] playerExternalData = playerSplitters[1].Split(EnumerationDelimiter);

                            players.Add(id,
                                        new RatingRecord {
                                            Rating = System.Convert.ToSingle(playerExternalData[0], CultureInfo.InvariantCulture),
                                            HitCount = System.Convert.ToInt32(playerExternalData[1]),
                                            DeathCount = System.Convert.ToInt32(playerExternalData[2])
                                        });
                        }
                    }

                    // This part must be a plain integer or the conversion throws. Text after a
                    // second '|' is ignored.
                    allHits = System.Convert.ToInt64(spliters[1]);
                }
            }
        }

        /// <summary>
        /// Splits the amount evenly among everyone else as a share; for example, 1.0 with three
        /// players gives each of the other two 0.5.
        /// </summary>
        private void ShareRatingBetweenOpponents(int ownPlayerId, float ratingToShare) {
            var playersIds = players.Keys.ToList();
            
            if (playersIds.Count > 1) {
                float ratingToSharePerPlayer = ratingToShare / (playersIds.Count - 1);

                foreach (int playerId in playersIds) {
                    if (playerId != ownPlayerId)
                        AddRating(playerId, ratingToSharePerPlayer, true);
                }
            }
        }

        private float Sum(Dictionary<int, Helicopter> helicopters, Team team) {
            return (from kvp in players
                    where helicopters.ContainsKey(kvp.Key) && helicopters[kvp.Key].PlayerTeam == team
                    select kvp.Value.Rating).Sum();
        }

        /// <summary>
        /// Skipped on an auto-loaded server and when nobody is rated.
        /// </summary>
        private void UpdateRatingTable() {
            if (global::Scripts.Utils.AutoLoadedServer.IsAutoLoadedServer == false) {
                if (PlayersCount > 0) {
                    Team winTeam;
                    GuiManager.Instance.UpdateRatingTable(GetRatingTable(out winTeam));
                }
            }
        }
        #endregion
    }
}
