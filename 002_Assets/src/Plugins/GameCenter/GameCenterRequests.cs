// SKELETON: declared from its callers, to be written for real.
namespace Plugins.GameCenter
{
    /// <summary>Web requests to the tournament/game-center server (mark server started, get game details).</summary>
    public static class GameCenterRequests
    {
        public static void GetGameDetails(int tournamentGameId, global::System.Action<global::Plugins.GameCenter.Web.WwwRequest, string> onLoaded)
        {
            throw new System.NotImplementedException();
        }

        public static void MarkGameServerAsStarted(int tournamentGameId, string ipAddress, int port, global::System.Action<global::Plugins.GameCenter.Web.WwwRequest, string> onLoaded)
        {
            throw new System.NotImplementedException();
        }
    }
}
