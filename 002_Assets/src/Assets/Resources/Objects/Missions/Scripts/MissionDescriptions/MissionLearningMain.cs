// SKELETON: declared from its callers, to be written for real.
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>Learning-mission first step (MissionStateBase).</summary>
    public class MissionLearningMain : MissionStateBase
    {
        public MissionLearningMain()
        {
            throw new System.NotImplementedException();
        }
    }
}
