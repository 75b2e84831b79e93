// SKELETON: declared from its callers, to be written for real.
/// <summary>Manager of IRCM (infra-red countermeasure / flare) launches used to deflect homing rockets.</summary>
public static class IRCMManager
{
    public static IRCM GetBestMatchIRCM(global::UnityEngine.Vector3 p0, int p1)
    {
        throw new System.NotImplementedException();
    }

    public static bool IsHelicopterLaunchedIRCM(int p0)
    {
        throw new System.NotImplementedException();
    }

    public static void LaunchIRCM(Helicopter p0)
    {
        throw new System.NotImplementedException();
    }
}
