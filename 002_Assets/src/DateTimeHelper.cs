// SKELETON: declared from its callers, to be written for real.
/// <summary>Culture-independent DateTime <-> string conversion helpers.</summary>
public static class DateTimeHelper
{
    public static string DateTimeToString(global::System.DateTime p0)
    {
        throw new System.NotImplementedException();
    }

    public static global::System.DateTime StringToDateTime(string p0, global::System.DateTime p1)
    {
        throw new System.NotImplementedException();
    }
}
