/*
 * Builds the query for each web method of the game center and hands it to WebRequestManager with a
 * fixed 30-second timeout. The caller's callback later gets the request and the answer text, or an
 * error text, from the main-thread pump. Text values go through Uri.EscapeDataString, and numbers
 * are put in as they are.
 */
using System;
using Plugins.GameCenter.Web;

namespace Plugins.GameCenter
{
    /// <summary>
    /// Web requests to the game center (the tournament and friends service); each answers with a
    /// JSON model, an error model on failure.
    /// </summary>
    public static class GameCenterRequests
    {
        /// <summary>
        /// Each URL is this base followed by the query, so every query starts with the method name
        /// and not with '&amp;'.
        /// </summary>
        private const string Address = "http://server.example/GameCenter.ashx?Method=";
        private const int TimeoutSeconds = 30;

        public static void DeleteAllSentUserCommands(string deviceUniqueId, Action<WwwRequest, string> onLoaded)
        {
            Send("DeleteAllSentUserCommands&Id=" + Uri.EscapeDataString(deviceUniqueId), onLoaded);
        }

        public static void GetGameDetails(int tournamentGameId, Action<WwwRequest, string> onLoaded)
        {
            Send("GetGameDetails&GameId=" + tournamentGameId, onLoaded);
        }

        public static void MarkGameServerAsStarted(int tournamentGameId, string ipAddress, int port, Action<WwwRequest, string> onLoaded)
        {
            // A null IP address becomes an empty parameter, since Uri.EscapeDataString throws on
            // null.
            Send(string.Format("MarkGameServerAsStarted&GameId={0}&IpAddress={1}&Port={2}", tournamentGameId, Uri.EscapeDataString(ipAddress ?? string.Empty), port), onLoaded);
        }

        public static void UpdateUserInfo(string deviceUniqueId, string name, int experience, Action<WwwRequest, string> onLoaded)
        {
            Send(string.Format("UpdateUserInfo&Id={0}&Name={1}&Experience={2}", Uri.EscapeDataString(deviceUniqueId), Uri.EscapeDataString(name), experience), onLoaded);
        }

        private static void Send(string query, Action<WwwRequest, string> onLoaded)
        {
            WebRequestManager.AddWebRequest(Address + query, TimeoutSeconds, onLoaded);
        }
    }
}
