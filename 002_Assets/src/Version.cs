using Assets.Scripts.Device;
using UnityEngine;

/// <summary>
/// What the platform the game runs on can do, read from Application.platform.
/// </summary>
public static class Version
{
    public static bool IsIOs
    {
        get { return Application.platform == RuntimePlatform.IPhonePlayer; }
    }

    public static bool IsAndroid
    {
        get { return Application.platform == RuntimePlatform.Android; }
    }

    public static bool IsMobileOs
    {
        get { return IsIOs || IsAndroid; }
    }

    public static bool IsWeb
    {
        get { return Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer; }
    }

    /// <summary>
    /// A desktop build that runs on its own (Windows, Mac or Linux player).
    /// </summary>
    public static bool IsStandalone
    {
        get
        {
            return Application.platform == RuntimePlatform.WindowsPlayer
                || Application.platform == RuntimePlatform.OSXPlayer
                || Application.platform == RuntimePlatform.LinuxPlayer;
        }
    }

    public static bool IsMac
    {
        get
        {
            return Application.platform == RuntimePlatform.OSXPlayer
                || Application.platform == RuntimePlatform.OSXWebPlayer
                || Application.platform == RuntimePlatform.OSXEditor;
        }
    }

    /// <summary>
    /// An iOS device with a tablet's screen (1024 pixels or more on its long side).
    /// </summary>
    public static bool IsIPad
    {
        get { return IsIOs && Mathf.Max(Screen.width, Screen.height) >= 1024; }
    }

    /// <summary>
    /// Desktops, the web and tablets draw the high-detail effects; phones do not.
    /// </summary>
    public static bool IsHdCapable
    {
        get { return !IsMobileOs || IsIPad; }
    }

    /// <summary>
    /// The game runs only on the platforms it is built for.
    /// </summary>
    public static bool CanRunGame
    {
        get { return IsStandalone || IsWeb || IsMobileOs; }
    }

    public static Device Device
    {
        get
        {
            if (IsIPad)
            {
                return Device.IPad;
            }

            if (IsIOs)
            {
                return Device.IPhone;
            }

            if (IsAndroid)
            {
                return Device.Android;
            }

            if (IsWeb)
            {
                return Device.Web;
            }

            return IsMac ? Device.Mac : Device.Pc;
        }
    }
}
