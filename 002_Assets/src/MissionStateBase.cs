using System;

/// <summary>
/// One step of a mission. The mission manager starts it with Init and the mission updates it; the
/// step tells it has ended through OnMissionStateEnded, and the manager starts the next one.
/// </summary>
public abstract class MissionStateBase
{
    public event EventHandler MissionStateEnded;

    public virtual void Init(MissionManager manager)
    {
    }

    public virtual void OnGUI()
    {
    }

    public void OnMissionStateEnded(EventArgs e)
    {
        if (MissionStateEnded != null)
        {
            MissionStateEnded(this, e);
        }
    }

    public virtual void OnUpdate()
    {
    }
}
