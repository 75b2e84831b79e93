// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>In-game deathmatch rating display.</summary>
    public class GuiDeathmatchRatings
    {
        public GuiDeathmatchRatings()
        {
            throw new System.NotImplementedException();
        }

        public void DisableRatings()
        {
            throw new System.NotImplementedException();
        }

        public void Init(float p0)
        {
            throw new System.NotImplementedException();
        }

        public void SetRatings(int p0, int p1, bool p2)
        {
            throw new System.NotImplementedException();
        }

        public bool Visible { get; set; }
    }
}
