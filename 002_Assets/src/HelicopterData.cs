using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.World.Players.PilotData;

/// <summary>
/// A helicopter the pilot owns: model, condition, upgrades, skins, flight time and frags, stored in
/// the pilot profile as &lt;helicopters&gt;&lt;helicopter selected="" model="0" wear="0.9801"
/// fsec="0"&gt;&lt;upgrades&gt;&lt;/upgrades&gt;&lt;/helicopter&gt;&lt;/helicopters&gt;.
/// </summary>
public class HelicopterData
{
    #region Fields

    private const string AttributeFlightSeconds = "fsec";
    private const string AttributeFragsInMultiplayer = "fmp";
    private const string AttributeFragsInSingleplayer = "fsp";
    private const string AttributeModel = "model";
    private const string AttributeSelected = "selected";
    private const string AttributeSelectedSkin = "skin";
    private const string AttributeSkins = "skins";
    private const string AttributeWear = "wear";
    private const string TagHelicopter = "helicopter";
    private const string TagHelicopters = "helicopters";

    private int flightSeconds;
    private int fragsInMultiplayer;
    private int fragsInSingleplayer;
    private Skin selectedSkin;

    #endregion

    #region Constructors

    /// <summary>
    /// Wear is the condition, 1 for a new helicopter. The owned skins are the distinct values
    /// given; the stock skin is installed.
    /// </summary>
    public HelicopterData(HelicopterModelType helicopterModelType, List<UpgradeData> upgrades, bool isSelected, float wear, int flightSeconds, params int[] skins)
    {
        HelicopterModelType = helicopterModelType;
        Upgrades = upgrades;
        IsSelected = isSelected;
        Wear = wear;
        this.flightSeconds = flightSeconds;
        Skins = skins.Distinct().Select(skin => (Skin)skin).ToList();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Like the pilot's counters, the three counters below save the profile when set.
    /// </summary>
    public int FlightSeconds
    {
        get { return flightSeconds; }
        set
        {
            flightSeconds = value;
            Profile.SynchronizeWithPlayerPrefs();
        }
    }

    public int FragsInMultiplayer
    {
        get { return fragsInMultiplayer; }
        set
        {
            fragsInMultiplayer = value;
            Profile.SynchronizeWithPlayerPrefs();
        }
    }

    public int FragsInSingleplayer
    {
        get { return fragsInSingleplayer; }
        set
        {
            fragsInSingleplayer = value;
            Profile.SynchronizeWithPlayerPrefs();
        }
    }

    public HelicopterModelType HelicopterModelType { get; private set; }

    /// <summary>
    /// Not saved by itself; callers changing the selection save afterwards.
    /// </summary>
    public bool IsSelected { get; set; }

    public bool NeedToRepair
    {
        get { return Wear < 1f; }
    }

    public Skin SelectedSkin
    {
        get { return selectedSkin; }
        set
        {
            selectedSkin = value;
            Profile.SynchronizeWithPlayerPrefs();
        }
    }

    public List<Skin> Skins { get; private set; }

    public List<UpgradeData> Upgrades { get; private set; }

    /// <summary>
    /// Condition from 0 to 1; it scales health, speed, the sale refund and the repair cost.
    /// </summary>
    public float Wear { get; private set; }

    #endregion

    #region Methods

    /// <summary>
    /// Takes the skin's gold price, adds the skin and installs it. SkinHelper.BuySkin checks the
    /// gold first.
    /// </summary>
    public void BuySkin(Skin skin)
    {
        Profile.Pilot.Gold -= Assets.Scripts.World.Players.PilotData.Skins.SkinHelper.GetPriceForSkin(skin);
        if (!Skins.Contains(skin))
        {
            Skins.Add(skin);
        }
        SelectedSkin = skin;
    }

    /// <summary>
    /// Lowers the condition by a share of what is left: 1 percent twice takes 1 to 0.9801.
    /// </summary>
    public void DecreaseWearByPercentage(float percentage)
    {
        Wear *= 1f - percentage / 100f;
    }

    /// <summary>
    /// Pays the repair cost in silver and restores the condition to 1.
    /// </summary>
    public void Repair()
    {
        Profile.Pilot.Money -= MoneyHelper.GetCostOfRepair();
        Wear = 1f;
        Profile.SynchronizeWithPlayerPrefs();
    }

    /// <summary>
    /// Reads the "helicopters/helicopter" children of the pilot node; entries without a model are
    /// skipped. Counters that are missing or do not parse read as 0, a missing wear as 1.
    /// </summary>
    public static List<HelicopterData> Deserialize(XmlNode pilot)
    {
        var list = new List<HelicopterData>();
        if (pilot == null)
        {
            return list;
        }

        foreach (XmlNode node in pilot.SelectNodes(string.Format("{0}/{1}", TagHelicopters, TagHelicopter)))
        {
            int model;
            if (node.Attributes == null || !int.TryParse(GetAttribute(node, AttributeModel), out model))
            {
                continue;
            }

            float wear;
            if (!float.TryParse(GetAttribute(node, AttributeWear), NumberStyles.Float, CultureInfo.InvariantCulture, out wear))
            {
                wear = 1f;
            }
            int[] skins = (GetAttribute(node, AttributeSkins) ?? "0").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(skin => { int value; int.TryParse(skin, out value); return value; }).ToArray();

            var helicopter = new HelicopterData((HelicopterModelType)model, UpgradeData.Deserialize(node), node.Attributes[AttributeSelected] != null, wear, ParseInt(node, AttributeFlightSeconds), skins);
            helicopter.fragsInSingleplayer = ParseInt(node, AttributeFragsInSingleplayer);
            helicopter.fragsInMultiplayer = ParseInt(node, AttributeFragsInMultiplayer);
            helicopter.selectedSkin = (Skin)ParseInt(node, AttributeSelectedSkin);
            list.Add(helicopter);
        }

        return list;
    }

    public static string Serialize(List<HelicopterData> helicopters)
    {
        var xml = new StringBuilder(100);
        xml.Append(string.Format("<{0}>", TagHelicopters));
        foreach (HelicopterData helicopter in helicopters)
        {
            xml.Append(string.Format("<{0}{1} {2}=\"{3}\" {4}=\"{5}\" {6}=\"{7}\" {8}=\"{9}\" {10}=\"{11}\" {12}=\"{13}\" {14}=\"{15}\">{16}</{0}>",
                TagHelicopter,
                helicopter.IsSelected ? string.Format(" {0}=\"\"", AttributeSelected) : string.Empty,
                AttributeModel, (int)helicopter.HelicopterModelType,
                AttributeWear, helicopter.Wear.ToString(CultureInfo.InvariantCulture),
                AttributeFlightSeconds, helicopter.flightSeconds,
                AttributeFragsInSingleplayer, helicopter.fragsInSingleplayer,
                AttributeFragsInMultiplayer, helicopter.fragsInMultiplayer,
                AttributeSelectedSkin, (int)helicopter.selectedSkin,
                AttributeSkins, string.Join(",", helicopter.Skins.Select(skin => ((int)skin).ToString()).ToArray()),
                UpgradeData.Serialize(helicopter.Upgrades)));
        }
        xml.Append(string.Format("</{0}>", TagHelicopters));
        return xml.ToString();
    }

    private static string GetAttribute(XmlNode node, string attribute)
    {
        return node.Attributes[attribute] != null ? node.Attributes[attribute].Value : null;
    }

    private static int ParseInt(XmlNode node, string attribute)
    {
        int value;
        int.TryParse(GetAttribute(node, attribute), out value);
        return value;
    }

    #endregion
}
