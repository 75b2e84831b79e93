using UnityEngine;

/// <summary>
/// The respawn points of the map: the children of this object. Each player id has its own point.
/// </summary>
public class RespawnManager : UnityBehaviour
{
    public static RespawnManager Instance { get; private set; }

    public int RespawnPointsCount
    {
        get { return Transform.childCount; }
    }

    public Vector3 GetRespawnPoint(int userId)
    {
        return Transform.GetChild(Mathf.Abs(userId) % RespawnPointsCount).position;
    }

    protected override void Awake()
    {
        Instance = this;
    }
}
