// Stand-in for the Unity engine's GUI Event: the event OnGUI is handling, here one per frame with the key that went down.
namespace UnityEngine
{
    /// <summary>The input event the GUI is handling</summary>
    public sealed class Event
    {
        internal Event(KeyCode keyCode)
        {
            this.keyCode = keyCode;
        }

        /// <summary>The event of this OnGUI call; null outside OnGUI</summary>
        public static Event current { get; internal set; }

        /// <summary>The key that went down this frame, else KeyCode.None</summary>
        public KeyCode keyCode { get; }

        /// <summary>KeyDown when a key went down this frame, else Repaint</summary>
        public EventType type
        {
            get { return keyCode == KeyCode.None ? EventType.Repaint : EventType.KeyDown; }
        }
    }

    /// <summary>Kinds of GUI event</summary>
    public enum EventType
    {
        KeyDown,
        Repaint
    }
}
