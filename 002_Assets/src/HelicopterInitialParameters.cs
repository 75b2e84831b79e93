using Assets.Resources.Objects.Helicopters.Scripts;

/// <summary>
/// The options a helicopter is created with on another peer: model, skin, team, owner and rank.
/// </summary>
public class HelicopterInitialParameters
{
    public Skin ModelSkin { get; set; }

    public HelicopterModelType ModelType { get; set; }

    public Rank Rank { get; set; }

    public Team Team { get; set; }

    public int UserId { get; set; }

    public string UserName { get; set; }
}
