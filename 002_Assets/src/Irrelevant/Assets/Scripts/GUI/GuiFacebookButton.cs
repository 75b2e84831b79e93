// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>In-game Facebook share button.</summary>
    public class GuiFacebookButton
    {
        public GuiFacebookButton()
        {
            throw new System.NotImplementedException();
        }

        public void Init()
        {
            throw new System.NotImplementedException();
        }

        public bool IsFacebookPressed { get; set; }

        public void Update()
        {
            throw new System.NotImplementedException();
        }

        public bool Visible { get; set; }
    }
}
