// SKELETON: declared from its callers, to be written for real.
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>Learning-mission step: fire (MissionStateBase).</summary>
    public class MissionLearningFire : MissionStateBase
    {
        public MissionLearningFire()
        {
            throw new System.NotImplementedException();
        }
    }
}
