// SKELETON: declared from its callers, to be written for real.
/// <summary>Singleton providing respawn points for the current map.</summary>
public class RespawnManager
{
    public global::UnityEngine.Vector3 GetRespawnPoint(int p0)
    {
        throw new System.NotImplementedException();
    }

    public static RespawnManager Instance { get; set; }

    public int RespawnPointsCount { get; set; }
}
