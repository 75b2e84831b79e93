/*
 * Sets up the shop screen's header images through GuiMenuGuiImagesManager. Init creates a fixed
 * set of images in order: the logo, the zebra bars, the user and currency icons, the back button,
 * the menu and helicopter names, the three top buttons and the top line. Update calls
 * UpdateGuiImages, whose body is empty, and Back has no body.
 */
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using UnityEngine;

public static class GuiMenuShopNewGui
{
    public static void Init()
    {
        InitializeGuiImages();
    }

    public static void Back()
    {
    }

    public static void Update()
    {
        UpdateGuiImages();
    }

    private static void InitializeGuiImages()
    {
        GuiMenuGuiImagesManager.Init.InitializeChaosLogo();
        GuiMenuGuiImagesManager.Init.InitializeZebraTop();
        GuiMenuGuiImagesManager.Init.InitializeZebraBottom();
        GuiMenuGuiImagesManager.Init.InitializeUserIcon();
        GuiMenuGuiImagesManager.Init.InitializeSilverIcon();
        GuiMenuGuiImagesManager.Init.InitializeGoldIcon();
        GuiMenuGuiImagesManager.Init.InitializeBack();
        GuiMenuGuiImagesManager.Init.InitializeMenuName();
        GuiMenuGuiImagesManager.Init.InitializeHelicopterName();
        GuiMenuGuiImagesManager.Init.InitializeTopButtonLeft();
        GuiMenuGuiImagesManager.Init.InitializeTopButtonCentral();
        GuiMenuGuiImagesManager.Init.InitializeTopButtonRight();
        GuiMenuGuiImagesManager.Init.InitializeTopLine();
    }

    private static void UpdateGuiImages()
    {
    }
}
