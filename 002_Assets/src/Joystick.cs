// SKELETON: declared from its callers, to be written for real.
/// <summary>On-screen virtual joystick component (position, visibility).</summary>
public class Joystick : UnityBehaviour
{
    public global::UnityEngine.Vector2 position { get; set; }

    public bool Visible { get; set; }
}
