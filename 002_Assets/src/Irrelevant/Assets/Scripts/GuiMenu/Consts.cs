// Placeholder values: the menu's own figures are not in these sources; these are chosen to fit its 960x640
// layout.
namespace Irrelevant.Assets.Scripts.GuiMenu
{
    /// <summary>
    /// Layout of the menu windows and buttons in the 960x640 layout units; the "NotScaleFrom"
    /// values are the anchors RectHelper scales the positions from.
    /// </summary>
    public static class Consts
    {
        public const int CornersBackLineTop = 500;
        public const int CornersLabelTop = 596;
        public const int CornersLabelWidth = 162;
        public const int CornersTopTouchSliderOffset = 30;
        public const int CornersWidth = 150;
        public const int MainWindowBottomButtonNameTopOffset = 12;
        public const int MainWindowHeadLeft = 300;
        public const int MainWindowLeftNotScaleFrom = 120;
        public const int MainWindowRightButtonLeftOffset = 560;
        public const int MainWindowRightButtonTopOffset = 440;
        public const int MainWindowRightLeftButtonLeftOffset = 390;
        public const int MainWindowRightLeftCentralButtonLeftOffset = 190;
        public const int MainWindowRightLeftLeftButtonLeftOffset = 0;
        public const int MainWindowSmallLeft = 115;
        public const int MainWindowSmallLeftNotScaleFrom = 115;
        public const int MainWindowSmallRightButtonLeftOffset = 545;
        public const int MainWindowSmallRightButtonTopOffset = 395;
        public const int MainWindowSmallTopNotScaleFrom = 59;
        public const int MainWindowTopNotScaleFrom = 63;
        public const int MainWindowWidth = 720;
        public const int NameAndMoneyTopPadding = 4;
        public const int ProfileItemFirstLineTopOffset = 12;
        public const int ProfileItemFirstParameterLeftOffset = 20;
        public const int ProfileItemRightButtonLeftOffset = 520;
        public const int ProfileItemRightLeftButtonLeftOffset = 350;
        public const int ProfileItemSecondLineTopOffset = 52;
        public const int ProfileScrollLeft = 20;
        public const int StatisticsItemBigHeight = 240;
        public const int StatisticsItemSmallHeight = 62;
        public const int TopButtonsLabelTopOffset = 12;
        public const int TopButtonsTop = 2;
    }
}
