// SKELETON: declared from its callers, to be written for real.
/// <summary>Single-player mission runner (MissionManager.Instance), owner of mission states and mission objects.</summary>
public class MissionManager : UnityBehaviour
{
    public MissionObject GetMissionObjectById(int id)
    {
        throw new System.NotImplementedException();
    }

    public static MissionManager Instance { get; set; }
}
