using Plugins.GameCenter.Web;
using Plugins.Json;
using UnityUtils;

namespace Plugins.GameCenter
{
    /// <summary>
    /// Client of the game's own "Game Center" social service: it tells the service who this device's
    /// pilot is and withdraws the commands (game invitations) it sent. Nothing is sent before the
    /// first successful version check initializes it.
    /// </summary>
    public static class GameCenterManager
    {
        private static bool isInitialized;

        public static void DeleteAllSentUserCommands()
        {
            if (isInitialized)
            {
                GameCenterRequests.DeleteAllSentUserCommands(Options.DeviceUniqueId, OnAnswer);
            }
        }

        public static void Initialize()
        {
            isInitialized = true;
            UpdateMineUserInfo();
        }

        public static void UpdateMineUserInfo()
        {
            if (isInitialized && Profile.Pilot != null)
            {
                GameCenterRequests.UpdateUserInfo(Options.DeviceUniqueId, Profile.Pilot.Name, Profile.Pilot.Experience, OnAnswer);
            }
        }

        private static void OnAnswer(WwwRequest sender, string result)
        {
            var answer = JsonUtils.DeserializeJsonBase<JsonBase>(result);
            if (answer.HasError)
            {
                UnityBehaviour.WriteToLog(answer.Error, "GameCenter");
            }
        }
    }
}
