// SKELETON: declared from its callers, to be written for real.
/// <summary>One launched IRCM decoy (position).</summary>
public class IRCM
{
    public global::UnityEngine.Vector3 Position { get; set; }
}
