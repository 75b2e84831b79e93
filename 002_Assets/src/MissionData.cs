using System.Collections.Generic;
using System.Text;
using System.Xml;

/// <summary>
/// One mission the pilot has played, as stored in the pilot profile: the mission key and the level
/// reached, e.g. &lt;missions&gt;&lt;mission key="Learning" level="50"&gt;&lt;/mission&gt;&lt;/missions&gt;.
/// </summary>
public class MissionData
{
    #region Fields

    private const string AttributeKey = "key";
    private const string AttributeLevel = "level";
    private const string TagMission = "mission";
    private const string TagMissions = "missions";

    private readonly string key;
    private readonly int level;

    #endregion

    #region Constructors

    private MissionData(string key, int level)
    {
        this.key = key;
        this.level = level;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Reads the "missions/mission" children of the pilot node. Entries without a key are skipped;
    /// a missing or unparsable level reads as 0.
    /// </summary>
    public static List<MissionData> Deserialize(XmlNode pilot)
    {
        var list = new List<MissionData>();
        if (pilot == null)
        {
            return list;
        }

        foreach (XmlNode mission in pilot.SelectNodes(string.Format("{0}/{1}", TagMissions, TagMission)))
        {
            if (mission.Attributes != null && mission.Attributes[AttributeKey] != null)
            {
                int level = 0;
                if (mission.Attributes[AttributeLevel] != null)
                {
                    int.TryParse(mission.Attributes[AttributeLevel].Value, out level);
                }
                list.Add(new MissionData(mission.Attributes[AttributeKey].Value, level));
            }
        }

        return list;
    }

    public static string Serialize(List<MissionData> missions)
    {
        var xml = new StringBuilder(100);
        xml.AppendFormat("<{0}>", TagMissions);
        foreach (MissionData mission in missions)
        {
            xml.AppendFormat("<{0} {1}=\"{2}\" {3}=\"{4}\"></{0}>", TagMission, AttributeKey, mission.key, AttributeLevel, mission.level);
        }
        xml.AppendFormat("</{0}>", TagMissions);
        return xml.ToString();
    }

    #endregion
}
