// SKELETON: declared from its callers, to be written for real.
/// <summary>Static helper that rotates/moves the 3D menu camera between dialogs.</summary>
public static class GuiMenuCameraHelper
{
    public static void AnimateCameraRotationTo(GameDialog p0, object p1, int p2)
    {
        throw new System.NotImplementedException();
    }

    public static void MoveCameraCloser(float p0)
    {
        throw new System.NotImplementedException();
    }

    public static void MoveCameraHigher(float p0)
    {
        throw new System.NotImplementedException();
    }

    public static void RotateCamera(float p0)
    {
        throw new System.NotImplementedException();
    }

    public static void StartRotation(object p0)
    {
        throw new System.NotImplementedException();
    }

    public static void StopRotation()
    {
        throw new System.NotImplementedException();
    }
}
