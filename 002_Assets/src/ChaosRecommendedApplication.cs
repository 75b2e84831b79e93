using UnityEngine;

/// <summary>
/// An application recommended on the "Get Gold" page: its name, description and icon, and where it
/// is downloaded.
/// </summary>
public class ChaosRecommendedApplication
{
    private readonly Delegates.DelegateWithManyParameters openStorePage;

    public ChaosRecommendedApplication(string name, string description, Texture icon, Delegates.DelegateWithManyParameters openStorePage)
    {
        Name = name;
        Description = description;
        Icon = icon;
        this.openStorePage = openStorePage;
    }

    public string Description { get; private set; }

    public Texture Icon { get; private set; }

    public string Name { get; private set; }

    /// <summary>
    /// Opens the application's page in the platform's store.
    /// </summary>
    public void Download()
    {
        openStorePage(null);
    }
}
