/// <summary>
/// A player connected to the game server: the id and team the server gave it, and its network guid.
/// </summary>
public class ConnectedPlayer
{
    public string Guid { get; set; }

    public int Id { get; set; }

    public Team Team { get; set; }
}
