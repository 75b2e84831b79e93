// SKELETON: declared from its callers, to be written for real.
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>Learning-mission step: health pick-up (MissionStateBase).</summary>
    public class MissionLearningHealth : MissionStateBase
    {
        public MissionLearningHealth()
        {
            throw new System.NotImplementedException();
        }
    }
}
