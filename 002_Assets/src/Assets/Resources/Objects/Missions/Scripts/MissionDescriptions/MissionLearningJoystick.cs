using System;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Teaches the altitude: the vertical axis held past 70% either way.
    /// The step ends after half a second of it in total.
    /// </summary>
    public class MissionLearningJoystick : MissionStateBase
    {
        private const float TimeThreshold = 0.5f;

        private bool isCurrentMission;
        private float time;

        public override void Init(MissionManager manager)
        {
            base.Init(manager);
            GuiManager.Instance.ShowLearningMessage(LearningMessageType.Altitude);
            isCurrentMission = true;
        }

        public override void OnUpdate()
        {
            if (isCurrentMission)
            {
                if (Mathf.Abs(GuiManager.Instance.GetAxisY(true)) >= 0.7f)
                {
                    time += Time.deltaTime;
                }

                if (time >= TimeThreshold)
                {
                    isCurrentMission = false;
                    OnMissionStateEnded(new EventArgs());
                }
            }
        }
    }
}
