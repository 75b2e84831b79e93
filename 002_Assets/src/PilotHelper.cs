// SKELETON: declared from its callers, to be written for real.
/// <summary>Static pilot-profile helper (CreateNewPilot).</summary>
public static class PilotHelper
{
    public static void CreateNewPilot(string p0)
    {
        throw new System.NotImplementedException();
    }
}
