// SKELETON: declared from its callers, to be written for real.
/// <summary>Static auto-aiming helper updated per helicopter per frame.</summary>
public class AutoAimingManager
{
    public static void Update(Helicopter p0, float p1)
    {
        throw new System.NotImplementedException();
    }
}
