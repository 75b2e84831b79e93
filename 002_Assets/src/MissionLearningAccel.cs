/*
 * A tutorial step that shows the moving hint when it starts and ends once the player has used both
 * movement axes. It finishes when the forward or back axis and the rotation axis have each been
 * held past 0.7 for half a second.
 */
using System;
using Irrelevant.Assets.Scripts.GUI;

public class MissionLearningAccel : MissionStateBase
{
    private const float AxisTtreshold = 0.7f;
    private const float TimeTtreshold = 0.5f;

    private float isBack;

    private bool isCurrentMission;

    private float isForward;
    private float isLeft;
    private float isRight;

    public override void Init(MissionManager manager)
    {
        base.Init(manager);

        GuiManager.Instance.ShowLearningMessage(LearningMessageType.Moving);
        isCurrentMission = true;
    }

    public override void OnUpdate()
    {
        if (isCurrentMission)
        {
            // Held time adds up across frames and is never reset, so the half second need not be
            // continuous.
            if (GuiManager.Instance.GetAxisZ(true) >= AxisTtreshold)
            {
                isForward += UnityEngine.Time.deltaTime;
            }

            if (GuiManager.Instance.GetAxisZ(true) <= -0.7f)
            {
                isBack += UnityEngine.Time.deltaTime;
            }

            if (GuiManager.Instance.GetAxisRotation() >= AxisTtreshold)
            {
                isLeft += UnityEngine.Time.deltaTime;
            }

            if (GuiManager.Instance.GetAxisRotation() <= -0.7f)
            {
                isRight += UnityEngine.Time.deltaTime;
            }

            // Needs one direction on each axis: forward 0.6 s plus right 0.5 s ends the step.
            if (isForward >= TimeTtreshold || isBack >= TimeTtreshold)
            {
                if (isLeft >= TimeTtreshold || isRight >= TimeTtreshold)
                {
                    // Cleared before raising the event, so it fires only once.
                    isCurrentMission = false;
                    OnMissionStateEnded(new EventArgs());
                }
            }
        }
    }
}
