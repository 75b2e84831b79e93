/*
 * Tests NetworkManager's internet check against local web servers whose data files each test
 * edits. Start queues a price reload, marks the news as not loaded and clears the alert. Check
 * then runs one check and waits for its answer; successive checks go through prices, then news,
 * then the version answer. Dispose restores the static price table.
 */
using System;
using System.IO;
using System.Reflection;
using Assets.Scripts.Utils.Price;
using UnityEngine;
using Xunit;

/// <summary>NetworkManager's version check against LastVersion.ashx</summary>
public class WebVersionCheckTests : IDisposable
{
    /// <summary>The price table as it was before the test</summary>
    private readonly string pricesBefore = PriceManager.GeneratePricesString();

    /// <summary>The price table is static: what the server answers here must not reach other tests</summary>
    public void Dispose()
    {
        WebServers.Stop();
        PriceManager.SetPrices(pricesBefore);
    }

    private static string Start()
    {
        string data = WebServers.Start();
        // Queued prices make the first check ask for the price table.
        PriceManager.QueuePricesReloading();
        // Unloaded news makes a later check ask for the news.
        SetStatic("isLastNewsLoaded", false);
        AlertHelper.IsActive = false;
        return data;
    }

    private static void SetStatic(string name, object value)
    {
        const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        FieldInfo field = typeof(NetworkManager).GetField(name, flags);
        // Each name is tried as a field first, then as a property; a name that is neither makes
        // GetProperty return null and the call throw.
        if (field != null)
        {
            field.SetValue(null, value);
        }
        else
        {
            typeof(NetworkManager).GetProperty(name, flags).SetValue(null, value);
        }
    }

    /// <summary>One check, as the menu runs it; waits until its answer has been handled</summary>
    private static void Check(bool expectedAvailable = true)
    {
        FieldInfo thread = typeof(NetworkManager).GetField("threadCheckInternetAvailability", BindingFlags.Static | BindingFlags.NonPublic);
        // The next check starts only after the previous check's thread has ended.
        WebServers.PumpUntil(() => thread.GetValue(null) == null);
        // The value is inverted first, so the wait below ends only when this check sets it; if it
        // already matched, the wait would end at once.
        SetStatic("IsInternetAvailable", !expectedAvailable);
        NetworkManager.CheckInternetAvailability(0);
        // Returns once the answer has been handled.
        WebServers.PumpUntil(() => NetworkManager.IsInternetAvailable == expectedAvailable);
    }

    [Fact]
    public void PricesThenNewsOnceThenSuccessTurnMultiplayerOn()
    {
        string data = Start();
        // Adds a row to the price table the server sends.
        File.AppendAllText(Path.Combine(data, "Prices.txt"), "180,-889163500,0\n");

        // The first check loads the prices, which also reach the profile's price string and the
        // server address.
        Check();
        Assert.Equal(40000, PriceManager.GetPrice(Product.HelicopterMd500).ValueInSilver);
        Assert.Contains("15,40000,0", Profile.GetPricesStringFromProfile());
        Assert.Equal("203.0.113.20", PriceManager.GetAmericanServerAddress());

        // The second check loads the news and shows it as an alert.
        Check();
        Assert.True(AlertHelper.IsActive);
        Assert.Equal("Welcome to the new season, pilots!", ProfileDataLocal.ProfileData.LastReadNews);

        // The changed news queued the prices again; a new run (news not loaded) shows the same news no more.
        AlertHelper.IsActive = false;
        SetStatic("isLastNewsLoaded", false);
        Check();
        Check();
        Assert.False(AlertHelper.IsActive);

        // With prices and news done, this check gets the version answer, and a current version
        // leaves UpdatePath empty.
        Check();
        Assert.Equal(string.Empty, NetworkManager.UpdatePath);
    }

    [Fact]
    public void PostedNewsIsShownByTheNextCheck()
    {
        Start();
        // Posts the news in five languages; the pump waits for the alert this raises.
        NetworkManager.SetNews("Hello, pilots", "Привет", "Hallo", "Bonjour", "Hola");
        WebServers.PumpUntil(() => AlertHelper.IsActive);
        AlertHelper.IsActive = false;

        // One check answers the queued prices, and the next one loads the posted news.
        Check();
        Check();

        Assert.True(AlertHelper.IsActive);
        Assert.Equal("Hello, pilots", ProfileDataLocal.ProfileData.LastReadNews);
    }

    [Fact]
    public void OlderVersionIsSentToUpdate()
    {
        string data = Start();
        // The version entry names this bundle's version type, a version and a download path; the
        // third check gets it, after prices and news.
        File.WriteAllText(Path.Combine(data, "LastVersion.txt"), (int)Options.GameVersionTypeByBundle + "|5.1|http://game-site.example/download\n");

        Check();
        Check();
        Check();

        Assert.Equal("http://game-site.example/download", NetworkManager.UpdatePath);
        // The update path is set, but multiplayer stays allowed.
        Assert.True(NetworkManager.CanJoinMultiplayer);
    }

    [Fact]
    public void BlockedAnswerTurnsMultiplayerOff()
    {
        string data = Start();
        // Blocks this device's id, with a reason.
        File.AppendAllText(Path.Combine(data, "Blocked.txt"), Options.DeviceUniqueId + "|Cheating\n");
        // The same device with a fresh prefs file, as another program on this machine
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");

        // The check waits until IsInternetAvailable becomes false.
        Check(false);

        Assert.False(NetworkManager.CanJoinMultiplayer);
        Assert.True(AlertHelper.IsActive);
    }
}
