// Stand-in for the Unity engine's Input: axes, keys, mouse, touches and tilt, all set by the host's script.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>The player's input; the host sets it between frames</summary>
    public static class Input
    {
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        private static readonly HashSet<int> mouseButtons = new HashSet<int>();
        private static Touch[] currentTouches = new Touch[0];

        /// <summary>Tilt of a handheld, in g along each axis</summary>
        public static Vector3 acceleration { get; set; }

        /// <summary>Mouse position in pixels from the bottom left</summary>
        public static Vector3 mousePosition { get; set; }

        /// <summary>Touches of this frame</summary>
        public static Touch[] touches
        {
            get { return (Touch[])currentTouches.Clone(); }
        }

        /// <summary>Number of touches this frame</summary>
        public static int touchCount
        {
            get { return currentTouches.Length; }
        }

        /// <summary>The touch at the index</summary>
        public static Touch GetTouch(int index)
        {
            return currentTouches[index];
        }

        /// <summary>Value of a named axis, 0 unless the host set it</summary>
        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        /// <summary>True while the key is held</summary>
        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        /// <summary>True in the frame the key was let go</summary>
        public static bool GetKeyUp(KeyCode key)
        {
            return released.Contains(key);
        }

        /// <summary>True while the mouse button is held</summary>
        public static bool GetMouseButton(int button)
        {
            return mouseButtons.Contains(button);
        }

        /// <summary>Names of the connected joysticks: none here</summary>
        public static string[] GetJoystickNames()
        {
            return new string[0];
        }

        /// <summary>Host: sets a named axis until it is set again</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        /// <summary>Host: holds a key down, or lets it go</summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down && held.Add(key))
            {
                pressed.Add(key);
            }
            else if (!down && held.Remove(key))
            {
                released.Add(key);
            }
        }

        /// <summary>Host: holds a mouse button down, or lets it go</summary>
        public static void SetMouseButton(int button, bool down)
        {
            if (down)
            {
                mouseButtons.Add(button);
            }
            else
            {
                mouseButtons.Remove(button);
            }
        }

        /// <summary>Host: the touches of the next frames</summary>
        public static void SetTouches(params Touch[] newTouches)
        {
            currentTouches = newTouches ?? new Touch[0];
        }

        /// <summary>The first key that went down this frame, for the GUI's key event</summary>
        internal static KeyCode FirstPressedKey()
        {
            foreach (KeyCode key in pressed)
            {
                return key;
            }

            return KeyCode.None;
        }

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
        }

        internal static void Reset()
        {
            axes.Clear();
            held.Clear();
            pressed.Clear();
            released.Clear();
            mouseButtons.Clear();
            currentTouches = new Touch[0];
            acceleration = new Vector3(0f, 0f, 0f);
            mousePosition = new Vector3(0f, 0f, 0f);
        }
    }

    /// <summary>One finger on a touch screen</summary>
    public struct Touch
    {
        /// <summary>Host: a touch of the given finger at a position in pixels from the bottom left</summary>
        public Touch(int fingerId, Vector2 position, TouchPhase phase)
        {
            this.fingerId = fingerId;
            this.position = position;
            this.phase = phase;
        }

        /// <summary>Which finger this is</summary>
        public int fingerId { get; }

        /// <summary>Position in pixels from the bottom left</summary>
        public Vector2 position { get; }

        /// <summary>What the finger is doing</summary>
        public TouchPhase phase { get; }
    }

    /// <summary>What a finger is doing</summary>
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    /// <summary>Keys of the keyboard and joystick buttons</summary>
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48,
        Alpha1,
        Alpha2,
        Alpha3,
        Alpha4,
        Alpha5,
        Alpha6,
        Alpha7,
        Alpha8,
        Alpha9,
        A = 97,
        B,
        C,
        D,
        E,
        F,
        G,
        H,
        I,
        J,
        K,
        L,
        M,
        N,
        O,
        P,
        Q,
        R,
        S,
        T,
        U,
        V,
        W,
        X,
        Y,
        Z,
        KeypadEnter = 271,
        UpArrow = 273,
        DownArrow,
        RightArrow,
        LeftArrow,
        Joystick1Button0 = 350,
        Joystick1Button1,
        Joystick1Button2,
        Joystick1Button3,
        Joystick1Button4,
        Joystick1Button5
    }
}
