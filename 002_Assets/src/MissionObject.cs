// SKELETON: declared from its callers, to be written for real.
/// <summary>A mission target object whose health is displayed.</summary>
public class MissionObject
{
    public Team PlayerTeam { get; set; }
}
