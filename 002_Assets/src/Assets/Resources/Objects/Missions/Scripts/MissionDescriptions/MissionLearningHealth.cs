using System;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Puts a repair kit ahead of the helicopter; the step ends when it is picked up.
    /// </summary>
    public class MissionLearningHealth : MissionStateBase
    {
        public override void Init(MissionManager manager)
        {
            base.Init(manager);
            GuiManager.Instance.ShowLearningMessage(LearningMessageType.Health);
            Transform helicopter = PlayerFactory.GetMineHelicopter().Transform;
            BonusObjectManager.Instance.CreateHealthBonusObject(helicopter.position + helicopter.forward * 200f, OnHealthPickedUp);
        }

        private void OnHealthPickedUp(object sender, EventArgs e)
        {
            OnMissionStateEnded(new EventArgs());
        }
    }
}
