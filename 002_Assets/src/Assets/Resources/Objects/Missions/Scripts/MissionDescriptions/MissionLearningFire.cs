using Irrelevant.Assets.Scripts.GUI;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Teaches the rockets: the rocket fire held.
    /// </summary>
    public class MissionLearningFire : MissionLearningHeldInput
    {
        public MissionLearningFire()
            : base(LearningMessageType.Missiles, () => GuiManager.Instance.IsFireRocketPressed)
        {
        }
    }
}
