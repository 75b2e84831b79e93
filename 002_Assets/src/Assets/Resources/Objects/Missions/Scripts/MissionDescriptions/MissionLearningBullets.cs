using System;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Teaches the machine gun: the bullet fire held.
    /// The step ends after half a second of it in total.
    /// </summary>
    public class MissionLearningBullets : MissionStateBase
    {
        private const float TimeThreshold = 0.5f;

        private bool isCurrentMission;
        private float time;

        public override void Init(MissionManager manager)
        {
            base.Init(manager);
            GuiManager.Instance.ShowLearningMessage(LearningMessageType.Bullets);
            isCurrentMission = true;
        }

        public override void OnUpdate()
        {
            if (isCurrentMission)
            {
                if (GuiManager.Instance.IsFireBulletPressed)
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
