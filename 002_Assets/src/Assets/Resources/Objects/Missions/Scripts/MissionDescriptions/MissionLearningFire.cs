using Irrelevant.Assets.Scripts.GUI;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Teaches the rockets: the rocket fire held.
    /// </summary>
    public class MissionLearningFire : MissionLearningHeldInput
    {
        protected override bool IsInputHeld
        {
            get { return GuiManager.Instance.IsFireRocketPressed; }
        }

        protected override LearningMessageType Message
        {
            get { return LearningMessageType.Missiles; }
        }
    }
}
