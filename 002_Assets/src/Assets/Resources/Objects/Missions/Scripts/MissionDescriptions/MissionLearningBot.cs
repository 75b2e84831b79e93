// SKELETON: declared from its callers, to be written for real.
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>Learning-mission step: fight a bot (MissionStateBase).</summary>
    public class MissionLearningBot : MissionStateBase
    {
        public MissionLearningBot()
        {
            throw new System.NotImplementedException();
        }
    }
}
