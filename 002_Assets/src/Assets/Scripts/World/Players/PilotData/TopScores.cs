/*
 * Holds one cached leaderboard for a fixed size and sort order and reloads it from the scores web
 * service. Refresh sets IsLoading, queues the web request and returns at once; OnLoadedHandler
 * runs later with the reply, swaps in the parsed list and clears the flag.
 */
using System;
using System.Collections.Generic;
using Plugins.GameCenter.Web;

namespace Assets.Scripts.World.Players.PilotData
{
	public class TopScores
	{
		#region Constructors

		public TopScores(int top, OrderBy orderBy)
		{
			Top = top;
			OrderBy = orderBy;
		}

		#endregion

		#region Fields

		/// <summary>
		/// Starting at MinValue makes a new instance obsolete at once, so the first GetBy triggers
		/// a load.
		/// </summary>
		private DateTime loadedTime = DateTime.MinValue;
		private List<PilotScore> topScoresCache = new List<PilotScore>();

		#endregion

		#region Properties

		public bool IsLoading { get; private set; }

		public bool IsObsolete
		{
			get { return DateTime.Now - loadedTime > TopScoresManager.ObsoleteTime; }
		}

		public OrderBy OrderBy { get; private set; }

		public List<PilotScore> ScoresTable
		{
			// During a refresh callers get a fresh empty list rather than the previous table.
			get { return IsLoading ? new List<PilotScore>() : topScoresCache; }
		}

		public int Top { get; private set; }

		#endregion

		#region Other methods

		public void Refresh()
		{
			if (IsLoading)
			{
				return;
			}

			IsLoading = true;
			string url = string.Format("http://server.scores.example/GetTopScores.ashx?top={0}&order={1}", Top, (int)OrderBy);
			WebRequestManager.AddWebRequest(url, 60, OnLoadedHandler);
		}

		void OnLoadedHandler(WwwRequest sender, string result)
		{
			List<PilotScore> scores = PilotScore.ParseScores(result);
			// An empty parse keeps the old list and loadedTime, so IsObsolete stays true and the
			// next GetBy retries.
			if (scores.Count > 0)
			{
				topScoresCache = scores;
				loadedTime = DateTime.Now;
			}
			else
			{
				UnityBehaviour.WriteToLog("TopScoresLoadingError", result);
			}

			IsLoading = false;
		}

		#endregion
	}
}
