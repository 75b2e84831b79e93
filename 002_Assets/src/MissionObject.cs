using System.Collections.Generic;

/// <summary>
/// A map object that takes part in a mission under a negative id, e.g. a target that fires at the
/// helicopters of the other team.
/// </summary>
public class MissionObject : UnityBehaviour
{
    internal static readonly List<MissionObject> MissionObjects = new List<MissionObject>();

    public int Id;
    public Team PlayerTeam;

    protected override void Awake()
    {
        MissionObjects.Add(this);
    }

    protected void OnDestroy()
    {
        MissionObjects.Remove(this);
    }
}
