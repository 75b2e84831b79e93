using UnityEngine;

/// <summary>
/// A scroll area of the menus: content drawn between BeginSlider and EndSlider is placed from the
/// area's top left and scrolled up and down by dragging (with inertia) or by the mouse wheel.
/// </summary>
public class GuiMenuSlider
{
    private Vector2 scrollPosition;
    private float scrollSpeed;
    private float scrollStartY;
    private float touchStartY;
    private Rect visibleRect;

    public bool IsMoving { get; private set; }

    public bool IsTouched { get; private set; }

    public int MaxScrollPositionY { get; private set; }

    public int ScrollPositionY
    {
        get { return (int)scrollPosition.y; }
        set { scrollPosition.y = Mathf.Clamp(value, 0, MaxScrollPositionY); }
    }

    /// <summary>
    /// The visible area is placed like other menu rectangles; the content is measured from its top
    /// left. Only vertical scrolling is kept.
    /// </summary>
    public void BeginSlider(int left, int top, int width, int height, int leftNotScaleFrom, int topNotScaleFrom, int contentLeft, int contentTop, int contentWidth, int contentHeight, GuiMenuSliderType sliderType, ScaleType scaleType = ScaleType.ScalePosition, ScaleType contentScaleType = ScaleType.ScalePosition)
    {
        Rect rect = RectHelper.CreateScaledRect(scaleType, left, top, width, height, leftNotScaleFrom, topNotScaleFrom);
        Rect contentRect = RectHelper.CreateScaledRect(contentScaleType, contentLeft, contentTop, contentWidth, contentHeight, 0, 0);
        MaxScrollPositionY = Mathf.Max(0, (int)(contentRect.height - rect.height));
        scrollPosition = GUI.BeginScrollView(rect, new Vector2(0f, scrollPosition.y), contentRect);
        Vector2 origin = GUIUtility.GUIToScreenPoint(Vector2.zero);
        visibleRect = new Rect(origin.x + scrollPosition.x, origin.y + scrollPosition.y, rect.width, rect.height);
    }

    /// <summary>
    /// A track with a thumb showing how far the content is scrolled; nothing when all of it shows.
    /// </summary>
    public void DrawVerticalScrollBar(int left, int top, int height, int leftNotScaleFrom, int topNotScaleFrom)
    {
        if (MaxScrollPositionY > 0)
        {
            Texture trackTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuUpgradeLineBack"];
            GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, top, 5, height, leftNotScaleFrom, topNotScaleFrom), trackTexture);
            Texture thumbTexture = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuScrollHint"];
            int thumbTop = top + (height - thumbTexture.height) * ScrollPositionY / MaxScrollPositionY;
            GUI.DrawTexture(RectHelper.CreateScaledRect(ScaleType.ScalePosition, left, thumbTop, thumbTexture.width, thumbTexture.height, leftNotScaleFrom, topNotScaleFrom), thumbTexture);
        }
    }

    public void EndSlider()
    {
        GUI.EndScrollView();
    }

    public void Reset()
    {
        scrollPosition = Vector2.zero;
        scrollSpeed = 0f;
        IsMoving = false;
    }

    /// <summary>
    /// Reads the drag or the wheel over the visible area; a released drag glides on, slowing down.
    /// </summary>
    public void Update()
    {
        IsTouched = Input.touchCount == 1 && RectHelper.IsTouchInRect(Input.GetTouch(0), visibleRect);
        if (IsTouched)
        {
            Touch touch = Input.GetTouch(0);
            if (touch.phase == TouchPhase.Began)
            {
                touchStartY = touch.position.y;
                scrollStartY = scrollPosition.y;
                scrollSpeed = 0f;
            }
            else if (touch.phase == TouchPhase.Moved)
            {
                float oldY = scrollPosition.y;
                ScrollPositionY = (int)(scrollStartY + touch.position.y - touchStartY);
                scrollSpeed = (scrollPosition.y - oldY) / Time.deltaTime;
                IsMoving = true;
            }
        }
        else if (scrollSpeed != 0f)
        {
            ScrollPositionY = (int)(scrollPosition.y + scrollSpeed * Time.deltaTime);
            scrollSpeed *= 1f - 3f * Time.deltaTime;
            if (Mathf.Abs(scrollSpeed) < 1f)
            {
                scrollSpeed = 0f;
                IsMoving = false;
            }
        }
        else if (RectHelper.IsMouseInRect(Input.mousePosition, visibleRect))
        {
            ScrollPositionY -= (int)(Input.GetAxis("Mouse ScrollWheel") * 100f);
        }
    }
}
