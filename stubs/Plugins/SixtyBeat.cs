// Stand-in for the 60beat GamePad binding (an iOS gamepad accessory): no pad is attached to this machine;
// the host may attach one and set its sticks and buttons.

/// <summary>The 60beat gamepad</summary>
public static class SixtyBeat
{
    private static bool enabled;

    static SixtyBeat()
    {
        State = new SixtyBeatState();
    }

    /// <summary>Host: whether a pad is attached</summary>
    public static bool IsAttached { get; set; }

    /// <summary>True while the pad is enabled and attached</summary>
    public static bool IsActive
    {
        get { return enabled && IsAttached; }
    }

    /// <summary>The sticks and buttons read at the last Update</summary>
    public static SixtyBeatState State { get; private set; }

    /// <summary>Turns reading the pad on or off</summary>
    public static void Set60BeatEnabled(bool enable)
    {
        enabled = enable;
    }

    /// <summary>Reads the pad; the host sets State directly, so there is nothing to read</summary>
    public static void Update()
    {
    }
}

/// <summary>Sticks (-1 to 1) and buttons (0 up, 1 down) of the pad; the host sets them</summary>
public class SixtyBeatState
{
    public float x1;
    public float y1;
    public float x2;
    public float y2;
    public float button1;
    public float buttonL1;
    public float buttonR1;
}
