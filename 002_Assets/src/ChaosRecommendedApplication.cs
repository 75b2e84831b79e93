// SKELETON: declared from its callers, to be written for real.
/// <summary>One cross-promoted application (name, description, icon, Download()).</summary>
public class ChaosRecommendedApplication
{
    public string Description { get; set; }

    public void Download()
    {
        throw new System.NotImplementedException();
    }

    public global::UnityEngine.Texture Icon { get; set; }

    public string Name { get; set; }
}
