using Irrelevant.Assets.Scripts.GUI;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Teaches the machine gun: the bullet fire held.
    /// </summary>
    public class MissionLearningBullets : MissionLearningHeldInput
    {
        protected override bool IsInputHeld
        {
            get { return GuiManager.Instance.IsFireBulletPressed; }
        }

        protected override LearningMessageType Message
        {
            get { return LearningMessageType.Bullets; }
        }
    }
}
