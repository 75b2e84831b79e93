// SKELETON: declared from its callers, to be written for real.
/// <summary>Profile XML (de)serialisation and storage helper (profile data, pilots, prices, auto-store/restore).</summary>
public static class PlayerProfileHelper
{
    public static void AutoStoreProfile()
    {
        throw new System.NotImplementedException();
    }

    public static string DeserializePricesString(global::System.Xml.XmlNode p0)
    {
        throw new System.NotImplementedException();
    }

    public static global::System.Collections.Generic.Dictionary<string, string> DeserializeProfileData(global::System.Xml.XmlNode p0)
    {
        throw new System.NotImplementedException();
    }

    public static string GenerateDataXmlForStorringOnPlayerPrefs(global::System.Collections.Generic.Dictionary<string, string> p0)
    {
        throw new System.NotImplementedException();
    }

    public static string GenerateProfileXmlForStorringOnPlayerPrefs(global::System.Collections.Generic.List<global::Assets.Scripts.World.Players.PilotData.PilotData> p0, global::System.Collections.Generic.Dictionary<string, string> p1, string p2)
    {
        throw new System.NotImplementedException();
    }

    public static global::System.Xml.XmlNode GetProfileXmlNode(string p0)
    {
        throw new System.NotImplementedException();
    }

    public static bool IsPostingScreenOnFacebook { get; set; }

    public static bool IsProfileWasStoredThisRun { get; set; }

    public static void RestoreProfile(bool p0)
    {
        throw new System.NotImplementedException();
    }
}
