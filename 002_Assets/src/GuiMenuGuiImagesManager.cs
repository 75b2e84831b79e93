// SKELETON: declared from its callers, to be written for real.
/// <summary>Static manager of the new-GUI menu images; nested Init class creates each image.</summary>
public static class GuiMenuGuiImagesManager
{
/// <summary>Nested static class of Initialize* methods creating the new-GUI menu images (logo, zebra bars, icons, top buttons...).</summary>
        public static class Init
    {
        public static void InitializeBack()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeChaosLogo()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeGoldIcon()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeHelicopterName()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeMenuName()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeSilverIcon()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeTopButtonCentral()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeTopButtonLeft()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeTopButtonRight()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeTopLine()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeUserIcon()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeZebraBottom()
        {
            throw new System.NotImplementedException();
        }

        public static void InitializeZebraTop()
        {
            throw new System.NotImplementedException();
        }
    }
}
