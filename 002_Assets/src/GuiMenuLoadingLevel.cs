// SKELETON: declared from its callers, to be written for real.
/// <summary>Loading-screen dialog state: level to load and mission description shown while loading.</summary>
public class GuiMenuLoadingLevel
{
    public static global::Assets.Resources.Objects.Missions.Scripts.MissionDescriptions.MissionDescriptionBase Description { get; set; }

    public static Level LevelToLoad { get; set; }
}
