using UnityEngine;

/// <summary>
/// One infra-red decoy: it drops from where its helicopter launched it and burns for a few seconds.
/// </summary>
public class IRCM
{
    private const float BurnTime = 3f;
    private const float FallSpeed = 20f;

    private readonly Vector3 startPosition;
    private readonly float startTime;

    public IRCM(int userId, Vector3 position)
    {
        UserId = userId;
        startPosition = position;
        startTime = Time.time;
    }

    public bool IsBurning
    {
        get { return Time.time - startTime < BurnTime; }
    }

    public Vector3 Position
    {
        get { return startPosition + Vector3.down * FallSpeed * (Time.time - startTime); }
    }

    public int UserId { get; private set; }
}
