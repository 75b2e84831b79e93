using UnityEngine;

/// <summary>
/// The menu camera circles the hangar helicopter: each dialog has its angle, the hangar dialogs
/// turn slowly round it, and the player may turn, raise and zoom the view; the camera always
/// looks at the helicopter.
/// </summary>
public static class GuiMenuCameraHelper
{
    private const float IdleRotationSpeed = 10f;
    private const float MinDistance = 6f;
    private const float MaxDistance = 20f;
    private const float MinHeight = -2f;
    private const float MaxHeight = 8f;

    private static float angle = 180f;
    private static float animationDuration;
    private static float animationTime;
    private static float distance = 12f;
    private static float height = 2f;
    private static bool isRotating;
    private static float startAngle;
    private static float targetAngle = 180f;

    /// <summary>
    /// Turns the camera to the dialog's angle over the duration, after the delay (seconds).
    /// </summary>
    public static void AnimateCameraRotationTo(GameDialog dialog, float duration, int delay)
    {
        startAngle = angle;
        targetAngle = IsHangar(dialog) ? 0f : 180f;
        animationDuration = duration;
        animationTime = -delay;
    }

    public static void MoveCameraCloser(float delta)
    {
        distance = Mathf.Clamp(distance - delta, MinDistance, MaxDistance);
    }

    public static void MoveCameraHigher(float delta)
    {
        height = Mathf.Clamp(height + delta, MinHeight, MaxHeight);
    }

    public static void RotateCamera(float degrees)
    {
        angle += degrees;
        targetAngle += degrees;
    }

    /// <summary>
    /// The hangar dialogs keep the camera turning round the helicopter.
    /// </summary>
    public static void StartRotation(GameDialog dialog)
    {
        isRotating = IsHangar(dialog);
    }

    public static void StopRotation()
    {
        isRotating = false;
    }

    /// <summary>
    /// Called every frame in the menu: plays the turn and places the camera.
    /// </summary>
    public static void Update()
    {
        if (animationTime < animationDuration)
        {
            animationTime += Time.deltaTime;
            angle = Mathf.Lerp(startAngle, targetAngle, animationDuration > 0f ? Mathf.Clamp01(animationTime / animationDuration) : 1f);
        }
        else if (isRotating)
        {
            angle += IdleRotationSpeed * Time.deltaTime;
        }

        Camera camera = Camera.main;
        if (camera != null)
        {
            float radians = angle * Mathf.Deg2Rad;
            camera.transform.position = new Vector3(Mathf.Sin(radians) * distance, height, -Mathf.Cos(radians) * distance);
            camera.transform.rotation = Quaternion.Euler(Mathf.Atan2(height, distance) * Mathf.Rad2Deg, -angle, 0f);
        }
    }

    private static bool IsHangar(GameDialog dialog)
    {
        return dialog == GameDialog.Helicopter || dialog == GameDialog.Shop || dialog == GameDialog.UpgradeBonus;
    }
}
