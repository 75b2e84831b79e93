// SKELETON: declared from its callers, to be written for real.
namespace Plugins.GameCenter
{
    /// <summary>Client of the game's own "Game Center" social service (user info, sent commands).</summary>
    public static class GameCenterManager
    {
        public static void DeleteAllSentUserCommands()
        {
            throw new System.NotImplementedException();
        }

        public static void Initialize()
        {
            throw new System.NotImplementedException();
        }

        public static void UpdateMineUserInfo()
        {
            throw new System.NotImplementedException();
        }
    }
}
