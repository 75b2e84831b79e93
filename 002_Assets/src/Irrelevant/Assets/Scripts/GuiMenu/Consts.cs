// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.GuiMenu
{
    /// <summary>Layout constants (pixel offsets/sizes) of the old menu GUI windows and buttons.</summary>
    public static class Consts
    {
        public static int CornersBackLineTop { get; set; }

        public static int CornersLabelTop { get; set; }

        public static int CornersLabelWidth { get; set; }

        public static int CornersTopTouchSliderOffset { get; set; }

        public static int CornersWidth { get; set; }

        public static int MainWindowBottomButtonNameTopOffset { get; set; }

        public static int MainWindowHeadLeft { get; set; }

        public static int MainWindowLeftNotScaleFrom { get; set; }

        public static int MainWindowRightButtonLeftOffset { get; set; }

        public static int MainWindowRightButtonTopOffset { get; set; }

        public static int MainWindowRightLeftButtonLeftOffset { get; set; }

        public static int MainWindowRightLeftCentralButtonLeftOffset { get; set; }

        public static int MainWindowRightLeftLeftButtonLeftOffset { get; set; }

        public static int MainWindowSmallLeft { get; set; }

        public static int MainWindowSmallLeftNotScaleFrom { get; set; }

        public static int MainWindowSmallRightButtonLeftOffset { get; set; }

        public static int MainWindowSmallRightButtonTopOffset { get; set; }

        public static int MainWindowSmallTopNotScaleFrom { get; set; }

        public static int MainWindowTopNotScaleFrom { get; set; }

        public static int MainWindowWidth { get; set; }

        public static int NameAndMoneyTopPadding { get; set; }

        public static int ProfileItemFirstLineTopOffset { get; set; }

        public static int ProfileItemFirstParameterLeftOffset { get; set; }

        public static int ProfileItemRightButtonLeftOffset { get; set; }

        public static int ProfileItemRightLeftButtonLeftOffset { get; set; }

        public static int ProfileItemSecondLineTopOffset { get; set; }

        public static int ProfileScrollLeft { get; set; }

        public static int StatisticsItemBigHeight { get; set; }

        public static int StatisticsItemSmallHeight { get; set; }

        public static int TopButtonsLabelTopOffset { get; set; }

        public static int TopButtonsTop { get; set; }
    }
}
