namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Opens the learning mission: the game elements are hidden until the steps show theirs.
    /// </summary>
    public class MissionLearningMain : MissionStateBase
    {
        public override void Init(MissionManager manager)
        {
            base.Init(manager);
            GuiManager.Instance.HideGuiElements();
        }
    }
}
