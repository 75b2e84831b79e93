// SKELETON: declared from its callers, to be written for real.
/// <summary>A player connected to the game server (id, guid, team, network player).</summary>
public class ConnectedPlayer
{
    public ConnectedPlayer()
    {
        throw new System.NotImplementedException();
    }

    public string Guid { get; set; }

    public int Id { get; set; }

    public Team Team { get; set; }
}
