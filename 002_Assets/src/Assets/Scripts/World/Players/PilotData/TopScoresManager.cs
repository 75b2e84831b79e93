/*
 * Keeps static per-OrderBy caches of leaderboards and of the local pilot's own score, both treated
 * as stale after ObsoleteTime. GetBy creates a TopScores on first use and refreshes it when
 * obsolete. GetMineScoreBy returns null and starts a download when its entry is missing or stale.
 * Only one own-score request runs at a time, and loadingOrderBy records its order so the shared
 * callback files the reply under the right key.
 */
using System;
using System.Collections.Generic;
using Plugins.GameCenter.Web;

namespace Assets.Scripts.World.Players.PilotData
{
	public class TopScoresManager
	{
		#region Constructors

		static TopScoresManager()
		{
			// Creating both dictionaries here means GetBy and GetMineScoreBy can be called before
			// any explicit clear.
			ClearCashe();
		}

		#endregion

		#region Fields

		public const int Top = 100;
		public static readonly TimeSpan ObsoleteTime = new TimeSpan(0, 5, 0);
		public static Dictionary<OrderBy, PilotScore> MineScoresCache;
		public static Dictionary<OrderBy, TopScores> TopScoresCache;

		private static OrderBy loadingOrderBy;

		#endregion

		#region Properties

		public static bool IsLoadingMineScore { get; private set; }

		#endregion

		#region Other methods

		public static void ClearCashe()
		{
			TopScoresCache = new Dictionary<OrderBy, TopScores>();
			ClearUserDataCashe();
		}

		public static void ClearUserDataCashe()
		{
			MineScoresCache = new Dictionary<OrderBy, PilotScore>();
			IsLoadingMineScore = false;
		}

		public static TopScores GetBy(OrderBy orderBy)
		{
			TopScores scores;
			if (!TopScoresCache.TryGetValue(orderBy, out scores))
			{
				scores = new TopScores(Top, orderBy);
				TopScoresCache.Add(orderBy, scores);
			}

			if (scores.IsObsolete)
			{
				scores.Refresh();
			}

			return scores;
		}

		public static PilotScore GetMineScoreBy(OrderBy orderBy)
		{
			PilotScore score;
			// While another order's own score is loading, this returns null without queuing a
			// request, so callers must ask again later.
			if (!MineScoresCache.TryGetValue(orderBy, out score) || score.IsObsolete)
			{
				score = null;
				LoadMineScoreBy(orderBy);
			}

			return score;
		}

		static void LoadMineScoreBy(OrderBy orderBy)
		{
			if (IsLoadingMineScore)
			{
				return;
			}

			IsLoadingMineScore = true;

			MineScoresCache.Remove(orderBy);

			loadingOrderBy = orderBy;
			string url = string.Format("http://server.scores.example/GetTopScores.ashx?id={0}&name={1}&order={2}", Options.DeviceUniqueId, Uri.EscapeDataString(Profile.Pilot.Name), (int)loadingOrderBy);
			WebRequestManager.AddWebRequest(url, 60, OnLoadedHandler);
		}

		static void OnLoadedHandler(WwwRequest sender, string result)
		{
			PilotScore mineScore = new PilotScore(result);

			// Remove first because Dictionary.Add throws on an existing key.
			MineScoresCache.Remove(loadingOrderBy);
			MineScoresCache.Add(loadingOrderBy, mineScore);
			// The reply is cached even when its id does not match this device; the mismatch is
			// only logged.
			if (mineScore.UniqueId != Options.DeviceUniqueId)
			{
				UnityBehaviour.WriteToLog("MineScoreLoadingError", result);
			}

			IsLoadingMineScore = false;
		}

		#endregion
	}
}
