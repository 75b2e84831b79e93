/*
 * Reads one joystick through Unity's Input: the "Fire", "UpDown" and "LeftRight" axes and buttons
 * 4 and 5 of joystick 1. Most properties are plain reads of the current frame, but PadLeft and
 * PadRight keep static state, so reading them changes what the next read returns.
 */
using UnityEngine;

public  static class XboxJoystickHelper
{
    /// <summary>
    /// Seconds that must pass since the last pushed read before PadLeft or PadRight reports a push
    /// again.
    /// </summary>
    private const float Delay = 0.5f;

    public static bool UseJoyStick = false;

    private static float lastTimePadLeftPressed = 0f;
    private static float lastTimePadRightPressed = 0f;

    private static bool padLeftPressed = false;
    private static bool padRightPressed = false;

    public static bool Fire
    {
        get
        {
            bool isFire = Input.GetAxis("Fire") > 0f;
            return isFire;
        }
    }

    public static bool FireLeft
    {
        get
        {
            bool isFireLeft = Input.GetKey(KeyCode.Joystick1Button4);
            return isFireLeft;
        }
    }

    public static bool FireRight
    {
        get
        {
            bool isFireRight = Input.GetKey(KeyCode.Joystick1Button5);
            return isFireRight;
        }
    }

    public static bool PadDown
    {
        get
        {
            // LeftRight must be exactly zero, so a diagonal counts as neither up nor down.
            return Input.GetAxis("UpDown") < 0 && Input.GetAxis("LeftRight") == 0;
        }
    }

    public static bool PadLeft
    {
        get
        {
            bool isButtonPush = Input.GetAxis("LeftRight") < 0;
            bool isPadLeft = false;

            // The very first push reports true. After that the pressed flag stays set, so a push
            // counts only when UpDown is zero and the previous pushed read was more than Delay
            // seconds earlier. Every pushed read refreshes the time, so holding the stick with
            // reads every frame does not repeat, and a second read in the same frame returns
            // false.
            if (!padLeftPressed && isButtonPush)
            {
                isPadLeft = true;
            }
            else if (isButtonPush && Input.GetAxis("UpDown") == 0)
            {
                if (lastTimePadLeftPressed + Delay < Time.time || lastTimePadLeftPressed == 0f)
                {
                    isPadLeft = true;
                }
            }

            if (isButtonPush)
            {
                lastTimePadLeftPressed = Time.time;
                padLeftPressed = true;
            }

            return isPadLeft;
        }
    }

    public static bool PadRight
    {
        get
        {
            // Mirrors PadLeft for the positive direction, with its own flag and timestamp.
            bool isButtonPush = Input.GetAxis("LeftRight") > 0;
            bool isPadRight = false;

            if (!padRightPressed && isButtonPush)
            {
                isPadRight = true;
            }
            else if (isButtonPush && Input.GetAxis("UpDown") == 0)
            {
                if (lastTimePadRightPressed + Delay < Time.time || lastTimePadRightPressed == 0f)
                {
                    isPadRight = true;
                }
            }

            if (isButtonPush)
            {
                lastTimePadRightPressed = Time.time;
                padRightPressed = true;
            }

            return isPadRight;
        }
    }

    public static bool PadUp
    {
        get
        {
            return Input.GetAxis("UpDown") > 0 && Input.GetAxis("LeftRight") == 0;
        }
    }
}
