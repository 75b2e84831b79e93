/*
 * Base for learning steps that wait on one control: a subclass supplies its message and a delegate
 * telling whether the control is down. Init shows the message and arms the step; OnUpdate, run
 * each frame, counts held time and ends the step just once, doing nothing before Init.
 */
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

        private readonly Func<bool> isInputHeld;
        private readonly LearningMessageType message;
        private bool isCurrentMission;
        private float time;

        protected MissionLearningHeldInput(LearningMessageType message, Func<bool> isInputHeld)
        {
            this.message = message;
            this.isInputHeld = isInputHeld;
        }

        public override void Init(MissionManager manager)
        {
            base.Init(manager);
            GuiManager.Instance.ShowLearningMessage(message);
            isCurrentMission = true;
        }

        public override void OnUpdate()
        {
            if (isCurrentMission)
            {
                // Letting go does not reset time: holding for 0.3 s, releasing, then holding for
                // 0.2 s reaches 0.5 and ends the step.
                if (isInputHeld())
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
