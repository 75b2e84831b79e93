// SKELETON: declared from its callers, to be written for real.
/// <summary>Per-mission progress record stored in the pilot profile XML (Serialize/Deserialize).</summary>
public class MissionData
{
    public static global::System.Collections.Generic.List<MissionData> Deserialize(global::System.Xml.XmlNode p0)
    {
        throw new System.NotImplementedException();
    }

    public static object Serialize(global::System.Collections.Generic.List<MissionData> p0)
    {
        throw new System.NotImplementedException();
    }
}
