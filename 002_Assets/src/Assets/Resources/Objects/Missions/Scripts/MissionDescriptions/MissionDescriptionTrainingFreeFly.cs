// SKELETON: declared from its callers, to be written for real.
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>Mission description for free-fly training.</summary>
    public class MissionDescriptionTrainingFreeFly : global::Assets.Resources.Objects.Missions.Scripts.MissionDescriptions.MissionDescriptionBase
    {
    }
}
