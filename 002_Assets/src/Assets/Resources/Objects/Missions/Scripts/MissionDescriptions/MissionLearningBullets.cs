// SKELETON: declared from its callers, to be written for real.
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>Learning-mission step: bullets (MissionStateBase).</summary>
    public class MissionLearningBullets : MissionStateBase
    {
        public MissionLearningBullets()
        {
            throw new System.NotImplementedException();
        }
    }
}
