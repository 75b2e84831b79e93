using System.Collections.Generic;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// Invisible click areas over drawn rectangles. A click is a mouse press (a touch beginning on
/// mobile) inside the area; only the first area drawn under it takes it in a GUI pass.
/// </summary>
public static class ButtonHelper
{
    private static Event areasEvent;
    private static Event usedEvent;

    static ButtonHelper()
    {
        NeedToDrawButton = true;
        Areas = new List<Rect>();
    }

    /// <summary>
    /// Host: the areas, in screen pixels from the top left, that could take a click in the last
    /// GUI pass.
    /// </summary>
    public static List<Rect> Areas { get; private set; }

    /// <summary>
    /// While false only areas made with createButtonAnyway take clicks, e.g. the buttons of a
    /// window drawn over the screen.
    /// </summary>
    public static bool NeedToDrawButton { get; set; }

    public static bool Button(Rect rect, Delegates.DelegateWithManyParameters onClick, object[] parameters = null, bool createButtonAnyway = false)
    {
        bool isClicked = IsClicked(rect, createButtonAnyway);
        if (isClicked && onClick != null)
        {
            GuiMenuCommon.Audio.OnClick();
            onClick(parameters);
        }

        return isClicked;
    }

    public static bool Button(Rect rect, Delegates.DelegateWithoutParameters onClick, bool createButtonAnyway = false)
    {
        bool isClicked = IsClicked(rect, createButtonAnyway);
        if (isClicked && onClick != null)
        {
            GuiMenuCommon.Audio.OnClick();
            onClick();
        }

        return isClicked;
    }

    private static bool IsClicked(Rect rect, bool createButtonAnyway)
    {
        if ((!NeedToDrawButton && !createButtonAnyway) || Event.current == null)
        {
            return false;
        }

        // Areas inside groups and scroll views are given in their coordinates.
        Vector2 origin = GUIUtility.GUIToScreenPoint(new Vector2(rect.x, rect.y));
        rect = new Rect(origin.x, origin.y, rect.width, rect.height);
        if (areasEvent != Event.current)
        {
            areasEvent = Event.current;
            Areas = new List<Rect>();
        }

        Areas.Add(rect);
        bool isClicked = usedEvent != Event.current && (Version.IsMobileOs
            ? Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began && RectHelper.IsTouchInRect(Input.GetTouch(0), rect)
            : Input.GetMouseButton(0) && RectHelper.IsMouseInRect(Input.mousePosition, rect));
        if (isClicked)
        {
            usedEvent = Event.current;
        }

        return isClicked;
    }
}
