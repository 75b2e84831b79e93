/*
 * Keeps the list of recommended applications. The list is null until
 * StartLoadingRecommendedApplications fills it, and IsChaosRecommendedApplicationLoaded only
 * checks for that.
 */
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The applications recommended on the "Get Gold" page: the partner applications the menu links
/// to.
/// </summary>
public static class RecommendedApplicationsHelper
{
    public static List<ChaosRecommendedApplication> ChaosRecommendedApplications { get; private set; }

    public static bool IsChaosRecommendedApplicationLoaded
    {
        get { return ChaosRecommendedApplications != null; }
    }

    public static void StartLoadingRecommendedApplications()
    {
        // The list is built at once from the menu's textures and click handlers, so
        // GuiMenuManager.Instance must exist before this call. Each call replaces the list with a
        // new one.
        ChaosRecommendedApplications = new List<ChaosRecommendedApplication>
            {
                new ChaosRecommendedApplication("Helipedia", string.Empty, GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDownloadHelipedia"], GuiMenuCommon.Click.GoToHeliPediaApplication),
                new ChaosRecommendedApplication("Dolphin Browser", string.Empty, GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuDownloadDolphin"], GuiMenuCommon.Click.GoToDolphinApplication)
            };
    }
}
