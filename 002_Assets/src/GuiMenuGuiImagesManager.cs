/*
 * Builds the menu's fixed images (logo, title, coin and player icons, top buttons, border and
 * stripe bands) as new-GUI image elements. Each Initialize method passes only a texture path and a
 * layout point to InitializeImage. InitializeImage looks the texture up in the shared
 * menu-and-game texture cache and builds a scaled rect of the texture's size at that point. It
 * turns that rect into a position and align and registers the element through
 * GuiMenuManagerNewGui. The class keeps no state and no reference to the images it creates.
 */
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

/// <summary>
/// Images of the new-style menu GUI; each is placed where the old menu draws the same texture.
/// </summary>
public static class GuiMenuGuiImagesManager
{
    /// <summary>
    /// Creates the images, one method an image.
    /// </summary>
    public static class Init
    {
        public static void InitializeBack()
        {
            InitializeImage("GUI/Textures/Menu3/MenuLeftButton", 8, 2);
        }

        public static void InitializeChaosLogo()
        {
            InitializeImage("GUI/Textures/Menu3/MenuLogo", 73, 8);
        }

        public static void InitializeGoldIcon()
        {
            InitializeImage("GUI/Textures/Menu3/MenuGoldBig", 900, 4);
        }

        public static void InitializeHelicopterName()
        {
            InitializeImage("GUI/Textures/Menu3/MenuHelicopterName", 0, 70);
        }

        public static void InitializeMenuName()
        {
            InitializeImage("GUI/Textures/Menu3/MenuTitle", 164, 2);
        }

        public static void InitializeSilverIcon()
        {
            InitializeImage("GUI/Textures/Menu3/MenuSilverBig", 760, 4);
        }

        public static void InitializeTopButtonCentral()
        {
            InitializeImage("GUI/Textures/Menu3/MenuConfirmButton", 370, 70);
        }

        public static void InitializeTopButtonLeft()
        {
            InitializeImage("GUI/Textures/Menu3/MenuRightLeftButton", 180, 70);
        }

        public static void InitializeTopButtonRight()
        {
            InitializeImage("GUI/Textures/Menu3/MenuRightButton", 740, 70);
        }

        public static void InitializeTopLine()
        {
            InitializeImage("GUI/Textures/Menu3/MenuBorder", 0, 0);
        }

        public static void InitializeUserIcon()
        {
            InitializeImage("GUI/Textures/Menu3/MenuPlayerName", 600, 4);
        }

        public static void InitializeZebraBottom()
        {
            InitializeImage("GUI/Textures/Menu3/MenuZebraRight", 0, 499);
        }

        public static void InitializeZebraTop()
        {
            InitializeImage("GUI/Textures/Menu3/MenuZebraLeft", 0, 44);
        }

        /// <summary>
        /// The texture's top left at the layout point.
        /// </summary>
        private static void InitializeImage(string texturePath, int left, int top)
        {
            // The texture is read first because its own width and height become the rect's size,
            // so each image is sized to its texture.
            Texture texture = CommonGameObject.Instance.MenuAndGameTextures[texturePath];
            // ScalePosition scales the layout point, such as 900, 4 for the gold icon, and the
            // returned pair's Key is the position and its Value the align.
            var positionAndAlign = GuiMenuManagerNewGui.GetPositionAndAlignByScaledRect(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, texture.width, texture.height));
            GuiImage image;
            // The image is only an out target here and is dropped when the method returns.
            GuiMenuManagerNewGui.InitGuiElement(out image, new GuiElementInitParameters { TexturePath = texturePath, Position = positionAndAlign.Key, Align = positionAndAlign.Value });
        }
    }
}
