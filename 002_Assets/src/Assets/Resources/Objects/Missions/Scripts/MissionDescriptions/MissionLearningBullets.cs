using Irrelevant.Assets.Scripts.GUI;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Teaches the machine gun: the bullet fire held.
    /// </summary>
    public class MissionLearningBullets : MissionLearningHeldInput
    {
        public MissionLearningBullets()
            : base(LearningMessageType.Bullets, () => GuiManager.Instance.IsFireBulletPressed)
        {
        }
    }
}
