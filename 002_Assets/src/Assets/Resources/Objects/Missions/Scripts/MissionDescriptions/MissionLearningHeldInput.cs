using System;
using Irrelevant.Assets.Scripts.GUI;
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// A learning step that shows its message and ends after half a second in total of its input
    /// held.
    /// </summary>
    public abstract class MissionLearningHeldInput : MissionStateBase
    {
        private const float TimeThreshold = 0.5f;

        private bool isCurrentMission;
        private float time;

        protected abstract bool IsInputHeld { get; }

        protected abstract LearningMessageType Message { get; }

        public override void Init(MissionManager manager)
        {
            base.Init(manager);
            GuiManager.Instance.ShowLearningMessage(Message);
            isCurrentMission = true;
        }

        public override void OnUpdate()
        {
            if (isCurrentMission)
            {
                if (IsInputHeld)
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
