using Assets.Scripts.Device;
using Scripts.Utils;
using UnityEngine;

/// <summary>
/// Options of the session: the game to create or join, the device and the edition; the control
/// and hit-effect choices live in the profile.
/// </summary>
public static class Options
{
    private static Level selectedLevel = Level.GreatIndustry;

    static Options()
    {
        GameTime = 300;
        MaxPlayersWithoutServer = 9;
        MaxPlayersWithoutServerCurrent = 5;
        RoundStake = 10000;
        HostName = "HelicopterBattle";
    }

    public static int ControlType
    {
        get { return Profile.ProfileData.ControlType; }
        set { Profile.ProfileData.ControlType = value; }
    }

    /// <summary>
    /// The device's own id, whatever its player preferences hold.
    /// </summary>
    public static string DeviceUniqueId
    {
        get { return SystemInfo.deviceUniqueIdentifier; }
    }

    /// <summary>
    /// Round length in seconds.
    /// </summary>
    public static int GameTime { get; set; }

    public static GameType GameType { get; set; }

    public static VersionType GameVersionTypeByBundle
    {
        get { return VersionType.Default; }
    }

    /// <summary>
    /// The game type the servers are registered and listed under at the master server.
    /// </summary>
    public static string HostName { get; private set; }

    /// <summary>
    /// Players a user server takes besides its host.
    /// </summary>
    public static int MaxPlayersWithoutServer { get; private set; }

    public static int MaxPlayersWithoutServerCurrent { get; set; }

    public static string NewServerName { get; set; }

    public static string Password { get; set; }

    public static int RoundStake { get; set; }

    /// <summary>
    /// A dedicated server plays the map of its arguments (changed after each round).
    /// </summary>
    public static Level SelectedLevel
    {
        get { return AutoLoadedServer.IsAutoLoadedServer ? AutoLoadedServer.Map : selectedLevel; }
        set { selectedLevel = value; }
    }

    public static bool UseHitEffects
    {
        get { return Profile.ProfileData.UseHitEffects; }
        set { Profile.ProfileData.UseHitEffects = value; }
    }

    /// <summary>
    /// Store page of this edition, for rating the game; none is known here.
    /// </summary>
    public static string VersionSite
    {
        get { return null; }
    }
}
