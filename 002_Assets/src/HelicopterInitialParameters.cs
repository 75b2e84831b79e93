// SKELETON: declared from its callers, to be written for real.
/// <summary>Data bag used to spawn/initialise a helicopter (model, skin, rank, team, user id/name).</summary>
public class HelicopterInitialParameters
{
    public HelicopterInitialParameters()
    {
        throw new System.NotImplementedException();
    }

    public Skin ModelSkin { get; set; }

    public global::Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType ModelType { get; set; }

    public Rank Rank { get; set; }

    public Team Team { get; set; }

    public int UserId { get; set; }

    public string UserName { get; set; }
}
