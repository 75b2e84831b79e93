using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Xml;
using Assets.Scripts.World.Players.PilotData;
using Scripts.Utils;

/// <summary>
/// The profile XML kept in PlayerPrefs: &lt;profile&gt; holding the pilots, a &lt;data&gt; element
/// whose attributes are the settings and a &lt;prices&gt; element with the cached price string;
/// plus a stored copy of the profile that can be brought back.
/// </summary>
public static class PlayerProfileHelper
{
    #region Fields

    private const string KeyStoredProfile = "storedProfile";
    private const string TagData = "data";
    private const string TagPrices = "prices";
    private const string TagProfile = "profile";
    private const string XmlHeader = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";

    #endregion

    #region Properties

    public static bool IsPostingScreenOnFacebook { get; set; }

    public static bool IsProfileWasStoredThisRun { get; private set; }

    #endregion

    #region Methods

    /// <summary>
    /// Stores a copy of the whole profile, stamped with the time ("synch"), for RestoreProfile.
    /// Runs once a run when the servers first answer and again when the edition changes; not on
    /// an auto-loaded server or without pilots.
    /// </summary>
    public static void AutoStoreProfile()
    {
        if (AutoLoadedServer.IsAutoLoadedServer || Profile.NoPilots)
        {
            return;
        }
        Profile.ProfileData.ProfileLastTimeSynchronized = DateTimeHelper.DateTimeToString(DateTime.Now);
        PlayerPrefsHelper.SetString(KeyStoredProfile, GenerateProfileXmlForStorringOnPlayerPrefs(Profile.Pilots, Profile.ProfileDataDictionary, Profile.GetPricesStringFromProfile()), true);
        IsProfileWasStoredThisRun = true;
    }

    public static string DeserializePricesString(XmlNode profile)
    {
        XmlNode prices = profile != null ? profile.SelectSingleNode(TagPrices) : null;
        return prices != null ? prices.InnerText : string.Empty;
    }

    /// <summary>
    /// The attributes of the "data" child as a dictionary; empty when there is none.
    /// </summary>
    public static Dictionary<string, string> DeserializeProfileData(XmlNode profile)
    {
        var data = new Dictionary<string, string>();
        XmlNode dataNode = profile != null ? profile.SelectSingleNode(TagData) : null;
        if (dataNode != null && dataNode.Attributes != null)
        {
            foreach (XmlAttribute attribute in dataNode.Attributes)
            {
                data[attribute.Name] = attribute.Value;
            }
        }
        return data;
    }

    public static string GenerateDataXmlForStorringOnPlayerPrefs(Dictionary<string, string> profileData)
    {
        return string.Format("{0}<{1}>{2}</{1}>", XmlHeader, TagProfile, SerializeProfileData(profileData));
    }

    public static string GenerateProfileXmlForStorringOnPlayerPrefs(List<PilotData> pilots, Dictionary<string, string> profileData, string prices)
    {
        return string.Format("{0}<{1}>{2}{3}<{4}>{5}</{4}></{1}>", XmlHeader, TagProfile, PilotData.Serialize(pilots),
            SerializeProfileData(profileData), TagPrices, SecurityElement.Escape(prices ?? string.Empty));
    }

    /// <summary>
    /// The root "profile" element, or null for an empty or unreadable text.
    /// </summary>
    public static XmlNode GetProfileXmlNode(string xml)
    {
        if (string.IsNullOrEmpty(xml))
        {
            return null;
        }
        var document = new XmlDocument();
        try
        {
            document.LoadXml(xml);
        }
        catch (XmlException exception)
        {
            UnityEngine.Debug.LogError("Profile XML unreadable: " + exception.Message);
            return null;
        }
        return document.DocumentElement;
    }

    /// <summary>
    /// Replaces the profile with the copy AutoStoreProfile stored; nothing happens when no copy is
    /// stored. The game asks it only without confirmation (needToConfirm false).
    /// </summary>
    public static void RestoreProfile(bool needToConfirm)
    {
        string storedProfile = PlayerPrefsHelper.GetString(KeyStoredProfile, string.Empty, true);
        if (!string.IsNullOrEmpty(storedProfile))
        {
            Profile.Restore(storedProfile);
        }
    }

    private static string SerializeProfileData(Dictionary<string, string> profileData)
    {
        var xml = new StringBuilder(100);
        xml.Append("<" + TagData);
        foreach (KeyValuePair<string, string> pair in profileData)
        {
            xml.Append(string.Format(" {0}=\"{1}\"", pair.Key, SecurityElement.Escape(pair.Value)));
        }
        xml.Append("></" + TagData + ">");
        return xml.ToString();
    }

    #endregion
}
