// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>In-game learning (tutorial) message display (LearningMessageType).</summary>
    public class GuiLearningMessages
    {
        public GuiLearningMessages()
        {
            throw new System.NotImplementedException();
        }

        public void ShowMessage(global::Irrelevant.Assets.Scripts.GUI.LearningMessageType p0)
        {
            throw new System.NotImplementedException();
        }
    }
}
