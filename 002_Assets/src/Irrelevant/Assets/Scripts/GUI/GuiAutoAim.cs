// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>In-game auto-aim reticle GUI.</summary>
    public class GuiAutoAim
    {
        public GuiAutoAim(object p0)
        {
            throw new System.NotImplementedException();
        }

        public void UpdateAutoAimPosition(Helicopter p0, float p1, bool p2)
        {
            throw new System.NotImplementedException();
        }

        public bool Visible { get; set; }
    }
}
