// SKELETON: declared from its callers, to be written for real.
/// <summary>PlayerPrefs wrapper with optional encryption/obfuscation flag (GetString/SetString with bool).</summary>
public static class PlayerPrefsHelper
{
    public static string GetString(string p0, string p1, bool p2)
    {
        throw new System.NotImplementedException();
    }

    public static void SetString(string p0, string p1, bool p2)
    {
        throw new System.NotImplementedException();
    }
}
