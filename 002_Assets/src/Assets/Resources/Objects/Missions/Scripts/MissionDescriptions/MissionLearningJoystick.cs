// SKELETON: declared from its callers, to be written for real.
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>Learning-mission step: joystick (MissionStateBase).</summary>
    public class MissionLearningJoystick : MissionStateBase
    {
        public MissionLearningJoystick()
        {
            throw new System.NotImplementedException();
        }
    }
}
