using Assets.Scripts.Localization;
using UnityEngine;

/// <summary>
/// An external gamepad's axes and buttons bound to the flight controls. A control is re-bound by
/// selecting it and then moving an axis or pressing a button of the pad.
/// </summary>
public static class JoystickAxis
{
    private const int AxesCount = 8;
    private const int ButtonsCount = 6;
    /// <summary>
    /// Bindings at or above this value are buttons (the value minus it), below it axes.
    /// </summary>
    private const int FirstButton = 100;

    private static readonly int[] Bindings = { 2, 1, 3, 4, FirstButton, FirstButton + 1, FirstButton + 2 };

    static JoystickAxis()
    {
        Sensitivity = 0.5f;
    }

    public static bool IsAnyAxisSelected { get; private set; }

    public static bool IsJoystickConnected { get; set; }

    public static int SelectedAxisIndex { get; private set; }

    /// <summary>
    /// Scale of the axis values, 0 to 1 (0.5 gives them unchanged).
    /// </summary>
    public static float Sensitivity { get; set; }

    /// <summary>
    /// Axis value (-1 to 1) or button state (0 or 1) bound to the control.
    /// </summary>
    public static float GetJoystickValue(ControlAxises controlAxis)
    {
        int binding = Bindings[(int)controlAxis];
        if (binding >= FirstButton)
        {
            return Input.GetKey(KeyCode.Joystick1Button0 + (binding - FirstButton)) ? 1f : 0f;
        }

        return Mathf.Clamp(Input.GetAxis(AxisName(binding)) * Sensitivity * 2f, -1f, 1f);
    }

    public static string GetNameForAxis(ControlAxises controlAxis)
    {
        switch (controlAxis)
        {
            case ControlAxises.Forward:
                return LocalizationManager.ToLocalizedString(LocalizationKey.MoveForward);
            case ControlAxises.Rotation:
                return LocalizationManager.ToLocalizedString(LocalizationKey.RotateToTheRight);
            case ControlAxises.Vertical:
                return LocalizationManager.ToLocalizedString(LocalizationKey.MoveUp);
            case ControlAxises.Strafe:
                return LocalizationManager.ToLocalizedString(LocalizationKey.StrafeToTheRight);
            case ControlAxises.FireBullet:
                return LocalizationManager.ToLocalizedString(LocalizationKey.FireBy) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Bullet).ToLower();
            case ControlAxises.FireRocket:
                return LocalizationManager.ToLocalizedString(LocalizationKey.FireBy) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Rocket).ToLower();
            default:
                return LocalizationManager.ToLocalizedString(LocalizationKey.FireBy) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.AutoLock).ToLower();
        }
    }

    /// <summary>
    /// What the control at the index is bound to, e.g. "Axis 3" or "Button 1"; "..." while it
    /// waits for a new binding.
    /// </summary>
    public static string GetStringForAxis(int controlAxisIndex)
    {
        if (IsAnyAxisSelected && SelectedAxisIndex == controlAxisIndex)
        {
            return "...";
        }

        int binding = Bindings[controlAxisIndex];
        return binding >= FirstButton
            ? LocalizationManager.ToLocalizedString(LocalizationKey.Button) + " " + (binding - FirstButton)
            : LocalizationManager.ToLocalizedString(LocalizationKey.Axis) + " " + binding;
    }

    /// <summary>
    /// Click handler of a control's field: parameters[0] is the control's index.
    /// </summary>
    public static void SelectControlAxis(object[] parameters)
    {
        SelectedAxisIndex = (int)parameters[0];
        IsAnyAxisSelected = true;
    }

    /// <summary>
    /// Binds the selected control to the first axis moved past half way or button pressed.
    /// </summary>
    public static void Update()
    {
        if (!IsAnyAxisSelected)
        {
            return;
        }

        for (int axis = 1; axis <= AxesCount; axis++)
        {
            if (Mathf.Abs(Input.GetAxis(AxisName(axis))) > 0.5f)
            {
                Bind(axis);
                return;
            }
        }

        for (int button = 0; button < ButtonsCount; button++)
        {
            if (Input.GetKey(KeyCode.Joystick1Button0 + button))
            {
                Bind(FirstButton + button);
                return;
            }
        }
    }

    private static string AxisName(int axis)
    {
        return "Joystick Axis " + axis;
    }

    private static void Bind(int binding)
    {
        Bindings[SelectedAxisIndex] = binding;
        IsAnyAxisSelected = false;
    }

    public enum ControlAxises
    {
        Forward,
        Rotation,
        Vertical,
        Strafe,
        FireBullet,
        FireRocket,
        FireAutoRocket
    }
}
