using Assets.Scripts.World.Players.PilotData;

/// <summary>
/// Creating pilots in the profile.
/// </summary>
public static class PilotHelper
{
    /// <summary>
    /// Adds a pilot with the starting money and no helicopter and selects it; selecting saves the
    /// profile.
    /// </summary>
    public static void CreateNewPilot(string name)
    {
        var pilot = new PilotData(name, true);
        Profile.Pilots.Add(pilot);
        Profile.Pilot = pilot;
    }
}
