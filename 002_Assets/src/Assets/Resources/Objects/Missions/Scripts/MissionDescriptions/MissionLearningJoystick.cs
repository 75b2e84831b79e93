using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Teaches the altitude: the vertical axis held past 70% either way.
    /// </summary>
    public class MissionLearningJoystick : MissionLearningHeldInput
    {
        public MissionLearningJoystick()
            : base(LearningMessageType.Altitude, () => Mathf.Abs(GuiManager.Instance.GetAxisY(true)) >= 0.7f)
        {
        }
    }
}
