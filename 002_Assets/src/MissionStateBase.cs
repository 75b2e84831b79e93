// SKELETON: declared from its callers, to be written for real.
/// <summary>Abstract base of one tutorial/mission step: Init(MissionManager), OnUpdate(), OnGUI(), MissionStateEnded event raised through OnMissionStateEnded(EventArgs).</summary>
public abstract class MissionStateBase
{
    public virtual void Init(MissionManager manager)
    {
        throw new System.NotImplementedException();
    }

    public event global::System.EventHandler MissionStateEnded;

    public virtual void OnGUI()
    {
        throw new System.NotImplementedException();
    }

    public void OnMissionStateEnded(global::System.EventArgs e)
    {
        throw new System.NotImplementedException();
    }

    public virtual void OnUpdate()
    {
        throw new System.NotImplementedException();
    }
}
