/*
 * Tests AutoLoadedServer's tournament path against local web servers whose data the tests can
 * edit. Each test starts WebServers, sets the game id and invokes the non-public
 * LoadTournamentDetails through reflection, then pumps the servers until a condition on
 * AutoLoadedServer or EngineHost holds. Details reads a game back from the game center, so a test
 * can check what the server reported. xUnit builds a new instance for each test and disposes it
 * afterwards, so Dispose resets the static server state between tests.
 */
using System;
using System.IO;
using System.Reflection;
using Game;
using Irrelevant.Assets.Scripts.Utils.Network;
using Plugins.GameCenter;
using Plugins.Json;
using Scripts.Utils;
using TournamentUtils.Models;
using UnityEngine;
using Xunit;

/// <summary>
/// The tournament server's calls to the game center. AutoLoadedServer reads the game id from the
/// command line, which a test cannot set, so its id is set and the load started as Initialize does.
/// </summary>
public class WebTournamentTests : IDisposable
{
    public void Dispose()
    {
        // The server is stopped before its tournament state is cleared.
        StopAutoLoadedServer();
        Set("TournamentGame", null);
        Set("TournamentGameId", 0);
        WebServers.Stop();
    }

    /// <summary>Ends what an auto-loaded server run in this process leaves: its server, its state, the sound it turned off</summary>
    internal static void StopAutoLoadedServer()
    {
        NetworkManager.StopServer();
        // The flag is non-public and static, so it is reset through reflection with a null target.
        typeof(AutoLoadedServer).GetField("isAutoGameLoaded", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        Set("IsAutoLoadedServer", false);
        AudioManager.CanPlay = true;
    }

    internal static void Set(string property, object value)
    {
        // The null target works because the properties set here are static.
        typeof(AutoLoadedServer).GetProperty(property).SetValue(null, value);
    }

    private static void LoadDetails(int gameId)
    {
        Set("TournamentGameId", gameId);
        // LoadTournamentDetails takes no arguments, hence the null argument array.
        typeof(AutoLoadedServer).GetMethod("LoadTournamentDetails", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
    }

    private static TournamentGame Details(int gameId)
    {
        string answer = null;
        // The callback fills answer, and the pump below runs until it does, so the result is read
        // only after the game center has answered.
        GameCenterRequests.GetGameDetails(gameId, (sender, result) => answer = result);
        WebServers.PumpUntil(() => answer != null);
        return JsonUtils.DeserializeJsonBase<TournamentGame>(answer);
    }

    [Fact]
    public void TournamentServerReadsItsGameAndReportsItselfStarted()
    {
        WebServers.Start();

        // Game 1 in the servers' data gives the name, player count, port and map asserted below.
        LoadDetails(1);
        WebServers.PumpUntil(() => AutoLoadedServer.IsAutoLoadedServer);
        Assert.Equal("Tournament1", Options.NewServerName);
        Assert.Equal(2, Options.MaxPlayersWithoutServerCurrent);
        Assert.Equal(40012, AutoLoadedServer.ServerPort);
        Assert.Equal(Level.MexicanGulf, AutoLoadedServer.Map);

        // Reports a created server as if the game had started one at the game's port.
        AutoLoadedServer.TournamentServerCreated(new OnlineServerInformation(new ServerInformation { IpAddress = "127.0.0.1", Port = 40012 }));
        // TournamentGame.Server is set only once the start report has been answered.
        WebServers.PumpUntil(() => AutoLoadedServer.TournamentGame.Server != null);

        TournamentGame stored = Details(1);
        Assert.Equal(TournamentGameStatus.Started, stored.Status);
        Assert.Equal(40012, stored.Server.Port);
        // A start accepted by the game center leaves the process running.
        Assert.False(EngineHost.QuitRequested);
    }

    [Fact]
    public void TournamentServerOnAFreshMachineMakesItsPilotAndPlaysMexicanGulf()
    {
        WebServers.Start();
        // Runs as a Linux player so the host is configured the way a tournament server would be.
        Application.platform = RuntimePlatform.LinuxPlayer;
        Host.Configure();
        Profile.Restore(string.Empty);
        // A client until its game's details come.
        Host.Boot();

        LoadDetails(1);
        WebServers.PumpUntil(() => AutoLoadedServer.IsAutoLoadedServer);
        // The fixed port of the game may be held by a tournament server running here: a free one.
        Set("ServerPort", FreePorts.Take(1)[0]);
        // Waits up to 30 frames for the level to load and its players' rating to exist.
        NetworkGameTests.Frames(() => GameContent.Instance != null && GameContent.Instance.PlayersRating != null, 30);

        Assert.Equal("MexicanGulf", EngineHost.LoadedLevelName);
        Assert.Equal("AutoPilot", Profile.Pilot.Name);
    }

    [Fact]
    public void ErrorAnswerToTheDetailsStopsTheServer()
    {
        WebServers.Start();

        // The game center answers an error for this id, which ends in a quit request.
        LoadDetails(99);
        WebServers.PumpUntil(() => EngineHost.QuitRequested);

        Assert.False(AutoLoadedServer.IsAutoLoadedServer);
        Assert.Null(AutoLoadedServer.TournamentGame);
    }

    [Fact]
    public void ErrorAnswerToTheStartStopsTheServer()
    {
        string data = WebServers.Start();
        LoadDetails(1);
        WebServers.PumpUntil(() => AutoLoadedServer.IsAutoLoadedServer);
        string game = Path.Combine(data, "Games", "1.json");
        // Edits the stored game's Status field in the data directory so that the start report
        // below is answered with an error.
        File.WriteAllText(game, File.ReadAllText(game).Replace("\"Status\":1", "\"Status\":3"));

        AutoLoadedServer.TournamentServerCreated(new OnlineServerInformation(new ServerInformation { IpAddress = "127.0.0.1", Port = 40012 }));
        WebServers.PumpUntil(() => EngineHost.QuitRequested);

        // After the error, the server is not recorded in the game.
        Assert.Null(AutoLoadedServer.TournamentGame.Server);
    }
}
