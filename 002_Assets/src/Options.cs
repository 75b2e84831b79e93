// SKELETON: declared from its callers, to be written for real.
/// <summary>Static game/session options (game type, level, time, stake, player limits, server name/password, device id, bundle version type).</summary>
public static class Options
{
    public static int ControlType { get; set; }

    public static string DeviceUniqueId { get; set; }

    public static int GameTime { get; set; }

    public static GameType GameType { get; set; }

    public static global::Assets.Scripts.Device.VersionType GameVersionTypeByBundle { get; set; }

    public static string HostName { get; set; }

    public static int MaxPlayersWithoutServer { get; set; }

    public static int MaxPlayersWithoutServerCurrent { get; set; }

    public static string NewServerName { get; set; }

    public static string Password { get; set; }

    public static int RoundStake { get; set; }

    public static Level SelectedLevel { get; set; }

    public static bool UseHitEffects { get; set; }

    public static string VersionSite { get; set; }
}
