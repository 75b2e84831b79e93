/*
 * Converts layout coordinates into screen rectangles by scaling them with the DeviceMultipliers
 * factors. It also tests whether a touch or the mouse lies inside such a rectangle. The public
 * CreateScaledRect picks which of a rectangle's sizes follow the screen's horizontal or vertical
 * factor and which follow SizeMultiplier. Every builder writes into one shared static Rect and
 * returns it. Because Rect is a struct, callers receive a copy, and a later call does not change
 * rectangles already returned.
 */
using UnityEngine;

public static class RectHelper
{
    /// <summary>
    /// Scratch value overwritten by each builder call.
    /// </summary>
    private static Rect rect;

    static RectHelper()
    {
        rect = new Rect();
    }

    /// <summary>
    /// An unlisted scale type falls back to ScalePosition. In all builders the position works the
    /// same way: with an anchor of -1, left is multiplied by HorizontalMultiplier. Otherwise the
    /// anchor is scaled by HorizontalMultiplier and the offset from it by SizeMultiplier. With a
    /// horizontal factor of 2, a size factor of 1.5, left 150 and anchor 100, x is 200 + 75 = 275.
    /// Top is handled the same way with VerticalMultiplier.
    /// </summary>
    public static Rect CreateScaledRect(ScaleType scaleType, int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        switch (scaleType)
        {
            case ScaleType.ScalePosition:
                return CreateScaledRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
            case ScaleType.ScalePositionAndWidth:
                return CreateScaledWidthRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
            case ScaleType.ScalePositionAndSize:
                return CreateScaledSizeRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
            case ScaleType.ScalePositionAndHeight:
                return CreateScaledHeightRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
        }

        return CreateScaledRect(left, top, width, height, leftFromNotScaleX, topFromNotScaleY);
    }

    /// <summary>
    /// Touch y counts up from the bottom of the screen, so it is flipped by ScreenHeight into the
    /// top-down space the rectangles use. The comparisons are strict, so a point on an edge counts
    /// as outside.
    /// </summary>
    public static bool IsTouchInRect(Touch touch, Rect rectParam)
    {
        var left = (float)touch.position.x;
        var top = (float)(DeviceMultipliers.ScreenHeight - touch.position.y);
        return (left > rectParam.xMin) && (left < rectParam.xMax) && (top > rectParam.yMin) && (top < rectParam.yMax);
    }

    /// <summary>
    /// Same flip and strict edge test as the touch version, applied to a mouse position.
    /// </summary>
    public static bool IsMouseInRect(Vector3 mousePosition, Rect rectParam)
    {
        var left = (float)mousePosition.x;
        var top = DeviceMultipliers.ScreenHeight - mousePosition.y;
        return (left > rectParam.xMin) && (left < rectParam.xMax) && (top > rectParam.yMin) && (top < rectParam.yMax);
    }

    /// <summary>
    /// Width follows SizeMultiplier and height follows the vertical screen factor.
    /// </summary>
    private static Rect CreateScaledHeightRect(int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        rect.x = leftFromNotScaleX == -1 ? left * DeviceMultipliers.HorizontalMultiplier : leftFromNotScaleX * DeviceMultipliers.HorizontalMultiplier + (left - leftFromNotScaleX) * DeviceMultipliers.SizeMultiplier;
        rect.y = topFromNotScaleY == -1 ? top * DeviceMultipliers.VerticalMultiplier : topFromNotScaleY * DeviceMultipliers.VerticalMultiplier + (top - topFromNotScaleY) * DeviceMultipliers.SizeMultiplier;
        rect.width = width * DeviceMultipliers.SizeMultiplier;
        rect.height = height * DeviceMultipliers.VerticalMultiplier;
        return rect;
    }

    /// <summary>
    /// Both sizes follow SizeMultiplier, so the aspect ratio is kept while the position follows the
    /// screen.
    /// </summary>
    private static Rect CreateScaledRect(int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        rect.x = leftFromNotScaleX == -1 ? left * DeviceMultipliers.HorizontalMultiplier : leftFromNotScaleX * DeviceMultipliers.HorizontalMultiplier + (left - leftFromNotScaleX) * DeviceMultipliers.SizeMultiplier;
        rect.y = topFromNotScaleY == -1 ? top * DeviceMultipliers.VerticalMultiplier : topFromNotScaleY * DeviceMultipliers.VerticalMultiplier + (top - topFromNotScaleY) * DeviceMultipliers.SizeMultiplier;
        rect.width = width * DeviceMultipliers.SizeMultiplier;
        rect.height = height * DeviceMultipliers.SizeMultiplier;
        return rect;
    }

    /// <summary>
    /// Width and height follow the horizontal and vertical screen factors, so the rectangle
    /// stretches with the screen.
    /// </summary>
    private static Rect CreateScaledSizeRect(int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        rect.x = leftFromNotScaleX == -1 ? left * DeviceMultipliers.HorizontalMultiplier : leftFromNotScaleX * DeviceMultipliers.HorizontalMultiplier + (left - leftFromNotScaleX) * DeviceMultipliers.SizeMultiplier;
        rect.y = topFromNotScaleY == -1 ? top * DeviceMultipliers.VerticalMultiplier : topFromNotScaleY * DeviceMultipliers.VerticalMultiplier + (top - topFromNotScaleY) * DeviceMultipliers.SizeMultiplier;
        rect.width = width * DeviceMultipliers.HorizontalMultiplier;
        rect.height = height * DeviceMultipliers.VerticalMultiplier;
        return rect;
    }

    /// <summary>
    /// Width follows the horizontal screen factor and height follows SizeMultiplier.
    /// </summary>
    private static Rect CreateScaledWidthRect(int left, int top, int width, int height, int leftFromNotScaleX = -1, int topFromNotScaleY = -1)
    {
        rect.x = leftFromNotScaleX == -1 ? left * DeviceMultipliers.HorizontalMultiplier : leftFromNotScaleX * DeviceMultipliers.HorizontalMultiplier + (left - leftFromNotScaleX) * DeviceMultipliers.SizeMultiplier;
        rect.y = topFromNotScaleY == -1 ? top * DeviceMultipliers.VerticalMultiplier : topFromNotScaleY * DeviceMultipliers.VerticalMultiplier + (top - topFromNotScaleY) * DeviceMultipliers.SizeMultiplier;
        rect.width = width * DeviceMultipliers.HorizontalMultiplier;
        rect.height = height * DeviceMultipliers.SizeMultiplier;
        return rect;
    }
}
