// SKELETON: declared from its callers, to be written for real.
/// <summary>One entry of the online top-scores table (parsed from the server response).</summary>
public class PilotScore
{
    public PilotScore(object p0)
    {
        throw new System.NotImplementedException();
    }

    public bool IsObsolete { get; set; }

    public static global::System.Collections.Generic.List<PilotScore> ParseScores(string p0)
    {
        throw new System.NotImplementedException();
    }

    public string UniqueId { get; set; }
}
