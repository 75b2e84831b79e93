// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>In-game message feed ("+N XP" etc.).</summary>
    public class GuiMessages
    {
        public GuiMessages(object p0, object p1)
        {
            throw new System.NotImplementedException();
        }

        public void AddMessage(string p0, float p1, global::UnityEngine.Color p2)
        {
            throw new System.NotImplementedException();
        }

        public void Update(float p0)
        {
            throw new System.NotImplementedException();
        }
    }
}
