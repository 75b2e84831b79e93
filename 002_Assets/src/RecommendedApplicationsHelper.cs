// SKELETON: declared from its callers, to be written for real.
/// <summary>Loads and holds the list of cross-promoted ("recommended") applications.</summary>
public static class RecommendedApplicationsHelper
{
    public static global::System.Collections.Generic.List<ChaosRecommendedApplication> ChaosRecommendedApplications { get; set; }

    public static bool IsChaosRecommendedApplicationLoaded { get; set; }

    public static void StartLoadingRecommendedApplications()
    {
        throw new System.NotImplementedException();
    }
}
