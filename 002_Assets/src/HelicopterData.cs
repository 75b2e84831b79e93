// SKELETON: declared from its callers, to be written for real.
/// <summary>A pilot's owned helicopter record: model, wear, skins, upgrades, stats; XML (de)serialisation.</summary>
public class HelicopterData
{
    public HelicopterData(object p0, object p1, object p2, object p3, object p4, object p5, object p6, object p7, object p8)
    {
        throw new System.NotImplementedException();
    }

    public void BuySkin(Skin p0)
    {
        throw new System.NotImplementedException();
    }

    public void DecreaseWearByPercentage(float p0)
    {
        throw new System.NotImplementedException();
    }

    public static global::System.Collections.Generic.List<HelicopterData> Deserialize(global::System.Xml.XmlNode p0)
    {
        throw new System.NotImplementedException();
    }

    public int FlightSeconds { get; set; }

    public int FragsInMultiplayer { get; set; }

    public int FragsInSingleplayer { get; set; }

    public global::Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType HelicopterModelType { get; set; }

    public bool IsSelected { get; set; }

    public bool NeedToRepair { get; set; }

    public void Repair()
    {
        throw new System.NotImplementedException();
    }

    public Skin SelectedSkin { get; set; }

    public static object Serialize(global::System.Collections.Generic.List<HelicopterData> p0)
    {
        throw new System.NotImplementedException();
    }

    public global::System.Collections.Generic.List<Skin> Skins { get; set; }

    public global::System.Collections.Generic.List<global::Assets.Scripts.World.Players.PilotData.UpgradeData> Upgrades { get; set; }

    public float Wear { get; set; }
}
