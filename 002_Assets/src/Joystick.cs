using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

/// <summary>
/// The on-screen stick of the touch screens, bottom left: a finger that lands on the ring drags
/// the thumb, and position is the thumb's offset in thumb radii, up to 2 (the ring's edge) each
/// way; letting go centres it. A hidden stick ignores fingers.
/// </summary>
public class Joystick : UnityBehaviour
{
    /// <summary>
    /// Layout units: the centre from the bottom left, and the thumb's radius (half the ring's).
    /// </summary>
    private static readonly Vector2 Centre = new Vector2(160.5f, 152.5f);
    private const float ThumbRadius = 52.5f;

    private GuiImageTexture ring;

    private GuiImageTexture thumb;

    private int fingerId = -1;

    private bool visible = true;

    public Vector2 position { get; private set; }

    public bool Visible
    {
        get { return visible; }
        set
        {
            visible = value;
            ring.Visible = thumb.Visible = value;
            if (!value)
            {
                Release();
            }
        }
    }

    private float Scale
    {
        get { return GuiManager.Instance != null ? GuiManager.Instance.Scale : 1f; }
    }

    protected override void Awake()
    {
        ring = new GuiImageTexture(Transform, Irrelevant.Assets.Scripts.GUI.Texture.JoystickOuter, 0, 0);
        thumb = new GuiImageTexture(Transform, Irrelevant.Assets.Scripts.GUI.Texture.JoystickInner, 0, 0);
        ring.Position = thumb.Position = Centre * Scale;
        ring.Scale = new Vector2(ThumbRadius * 4 * Scale / ring.Texture.width, ThumbRadius * 4 * Scale / ring.Texture.height);
        thumb.Scale = new Vector2(ThumbRadius * 2 * Scale / thumb.Texture.width, ThumbRadius * 2 * Scale / thumb.Texture.height);
    }

    protected override void Update()
    {
        if (!visible)
        {
            return;
        }

        Vector2 centre = Centre * Scale;
        float radius = ThumbRadius * Scale;
        foreach (Touch touch in Input.touches)
        {
            if (fingerId < 0 && touch.phase == TouchPhase.Began && Vector2.Distance(touch.position, centre) < radius * 2)
            {
                fingerId = touch.fingerId;
            }

            if (touch.fingerId == fingerId)
            {
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    Release();
                    return;
                }

                Vector2 offset = (touch.position - centre) / radius;
                position = offset.magnitude > 2 ? offset.normalized * 2 : offset;
                thumb.Position = centre + position * radius;
                return;
            }
        }

        // The finger left the screen without an Ended touch.
        Release();
    }

    private void Release()
    {
        fingerId = -1;
        position = Vector2.zero;
        thumb.Position = Centre * Scale;
    }
}
