// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GUI
{
    /// <summary>In-game health bar of a mission object.</summary>
    public class GuiMissionObjectHealth
    {
        public GuiMissionObjectHealth()
        {
            throw new System.NotImplementedException();
        }

        public void Init(float p0)
        {
            throw new System.NotImplementedException();
        }

        public void UpdateHealth(MissionObject p0, string p1)
        {
            throw new System.NotImplementedException();
        }

        public void UpdateHealthPosition()
        {
            throw new System.NotImplementedException();
        }
    }
}
