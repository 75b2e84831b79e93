// SKELETON: declared from its callers, to be written for real.
/// <summary>Static external-joystick (gamepad) axis mapping: axis names, selection for remapping, sensitivity, value per ControlAxises.</summary>
public static class JoystickAxis
{
    public static float GetJoystickValue(global::JoystickAxis.ControlAxises p0)
    {
        throw new System.NotImplementedException();
    }

    public static string GetNameForAxis(global::JoystickAxis.ControlAxises p0)
    {
        throw new System.NotImplementedException();
    }

    public static string GetStringForAxis(int p0)
    {
        throw new System.NotImplementedException();
    }

    public static bool IsAnyAxisSelected { get; set; }

    public static bool IsJoystickConnected { get; set; }

    public static global::Delegates.DelegateWithManyParameters SelectControlAxis { get; set; }

    public static int SelectedAxisIndex { get; set; }

    public static float Sensitivity { get; set; }

    public static void Update()
    {
        throw new System.NotImplementedException();
    }

    public enum ControlAxises
    {
        FireAutoRocket,
        FireBullet,
        FireRocket
    }
}
