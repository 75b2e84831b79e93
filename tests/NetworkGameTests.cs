using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Assets.Resources.Objects.Helicopters.Scripts;
using Game;
using Scripts.Utils;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs between two programs: the test is one player, the game program (Game) started beside it the other
/// (a dedicated server from its command line, or a player typing commands); the servers stand-in runs here.
/// </summary>
public class NetworkGameTests
{
    private readonly StringBuilder printed = new StringBuilder();

    [Fact]
    public void DedicatedServerRegistersAndStartsTheRoundForAPlayerWhoPressesPlay()
    {
        int port = FreePorts.Take(1)[0];
        Process server = StartGame(string.Empty, "NetTest", "10", "100", "100", "3", "0", "1", port.ToString());
        try
        {
            Boot();
            Frames(() => NetworkManager.OnlineServers.Any(s => s.Name == "NetTest"), 20);
            // The server registers before it loads its map; a player who comes earlier finds no round.
            Seconds(5);

            NetworkManager.JoinGame();
            Frames(() => GameContent.Instance != null && GameContent.Instance.PlayersRating != null, 20);

            Assert.Equal(port, GameContent.ActiveServer.Port);
            Assert.Equal(GameContent.Instance.Map.ToString(), EngineHost.LoadedLevelName);
            Assert.Equal(PlayerFactory.UserId, PlayerFactory.GetMineHelicopter().UserId);
            Assert.True(GameContent.Instance.PlayersRating.LeftGameTime > 60f);
        }
        finally
        {
            Stop(server);
        }
    }

    [Fact]
    public void DedicatedServerPlaysItsMapArgumentFirstThenTheNextMapEachRound()
    {
        // This process is the server; what Initialize reads from the command line is set as it would: map 1.
        StartServers();
        Application.platform = RuntimePlatform.LinuxPlayer;
        Host.Configure();
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "net-" + Guid.NewGuid() + ".xml");
        WebTournamentTests.Set("IsAutoLoadedServer", true);
        WebTournamentTests.Set("ServerPort", FreePorts.Take(1)[0]);
        typeof(AutoLoadedServer).GetField("map", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Level.GreatIndustry);
        Profile.Restore(null);
        Options.NewServerName = "Rounds";
        Options.GameTime = 2;
        try
        {
            Host.Boot();
            Frames(() => GameContent.Instance != null && GameContent.Instance.PlayersRating != null, 20);
            Assert.Equal("GreatIndustry", EngineHost.LoadedLevelName);
            Assert.Equal(Level.GreatIndustry, Options.SelectedLevel);

            Frames(() => EngineHost.LoadedLevelName != "GreatIndustry" && GameContent.Instance != null && GameContent.Instance.PlayersRating != null, 20);
            Assert.Equal("MexicanGulf", EngineHost.LoadedLevelName);
        }
        finally
        {
            WebTournamentTests.StopAutoLoadedServer();
            Options.GameTime = 300;
        }
    }

    [Fact]
    public void PlayersOfAServerMadeOnItsScreenSeeAndHitEachOtherChatAndAreToldWhenTheHostLeaves()
    {
        // The host clicks Create by its point: the label lies in the last map's click area too.
        Process host = StartGame(
            "sleep 1\nclickat 300 270\ntype Host\nclick Create\nsleep 1\nclick HANGAR\nsleep 1\nclick BUY\nclick Yes\nclick BACK\n" +
            "sleep 1\nclick MULTIPLAYER\nsleep 2\nclick NEW SERVER\nsleep 2\nclickat 765 515\nsleep 15\n" +
            string.Concat(Enumerable.Repeat("sleep 2\nprint\n", 15)) + "clickat 708 48\nsleep 1\nclick STATISTICS\nsleep 1\nprint\nclick CHAT\nsleep 1\nprint\nclick MAIN MENU\nsleep 3\n");
        try
        {
            Boot();
            Frames(() => NetworkManager.UserServers.Any(s => s.Name == "Host's game"), 30);
            // What a server list would do: the chosen server, joined without a new choice.
            GameContent.ActiveServer = NetworkManager.UserServers.Single(s => s.Name == "Host's game");
            NetworkManager.JoinGame(false);
            Frames(() => GameContent.Instance != null && GameContent.Instance.PlayersRating != null, 20);
            // The round starts again for the first player, and the host's helicopter with it.
            Seconds(2);
            Helicopter mine = PlayerFactory.GetMineHelicopter();
            Helicopter hostHelicopter = PlayerFactory.GetHelicoptersList().Single(h => h != mine);
            Assert.Equal("Host", hostHelicopter.UserName);

            SixtyBeat.IsAttached = true;
            SixtyBeat.Set60BeatEnabled(true);
            GuiManager.Instance.Calibrate();
            // In front of the host's helicopter, facing it: the host's copy of this one comes into its view. The
            // helicopter is looked up each time, as one the server was slow to confirm is made again.
            Func<bool> face = () =>
            {
                Helicopter me = PlayerFactory.GetMineHelicopter();
                me.Transform.rotation = hostHelicopter.Transform.rotation * Quaternion.Euler(0f, 180f, 0f);
                me.Transform.position = hostHelicopter.Transform.position + hostHelicopter.Transform.forward * 100f;
                return true;
            };
            face();
            SixtyBeat.State.buttonL1 = 1f;
            Seconds(1);
            SixtyBeat.State.buttonL1 = 0f;
            // Hits count on the server only; its rating comes back with their sum after the '|'.
            Frames(() => !GameContent.Instance.PlayersRating.GetRatingString().EndsWith("|0"), 10);
            // Held there until the host has printed its screen with this helicopter in its sight.
            Frames(() => face() && Printed().Contains("<ggui target>"), 40);

            GuiMenuInGamePause.OnMultiplayerChatClick();
            EngineHost.Tick();
            GUI.TypeText("oh damn\n");
            Frames(() => EngineHost.LoadedLevelName == "Menu", 40);

            string screens = Printed();
            Assert.Contains("\"Bob\"", screens);
            Assert.Contains("\"Bob: oh ****\"", screens);
        }
        finally
        {
            Stop(host);
            SixtyBeat.IsAttached = false;
        }
    }

    [Fact]
    public void LobbyChatGoesThroughTheChatServer()
    {
        int port = FreePorts.Take(1)[0];
        Process chat = StartGame(string.Empty, "Lobby", "50", "0", "100", "3", "0", "1", port.ToString(), "3");
        try
        {
            Boot();
            Frames(() => NetworkManager.IsJoinedChat && Network.isClient, 30);
            Assert.Equal(port, Network.connections[0].port);

            NetworkManager.SendChatMessage("hello");

            Assert.Equal("Bob: hello", NetworkManager.GetChatMessages().Last().Message);
        }
        finally
        {
            Stop(chat);
        }
    }

    [Fact]
    public void AHelicopterTheServerNeverConfirmsIsMadeAgainAtMostThreeTimes()
    {
        int port = FreePorts.Take(1)[0];
        Process server = StartGame(string.Empty, "Silent", "10", "100", "100", "3", "0", "1", port.ToString());
        try
        {
            Boot();
            Frames(() => NetworkManager.OnlineServers.Any(s => s.Name == "Silent"), 20);
            Seconds(5);
            // Between this player and the server every instantiation this player sends is lost.
            TcpListener relay = new TcpListener(IPAddress.Loopback, 0);
            relay.Start();
            new Thread(() => Relay(relay.AcceptTcpClient(), new TcpClient("127.0.0.1", port))) { IsBackground = true }.Start();
            NetworkManager.ConnectPersonGame("127.0.0.1", ((IPEndPoint)relay.LocalEndpoint).Port);
            Frames(() => GameContent.Instance != null && GameContent.Instance.IsHelicopterInstantiated && GameContent.Instance.PlayersRating != null, 20);

            EngineHost.Tick(900);

            Assert.Equal(3, GameContent.Instance.MineHelicopterReinstantiationCount);
            Assert.NotNull(PlayerFactory.GetMineHelicopter());
        }
        finally
        {
            Stop(server);
        }
    }

    /// <summary>
    /// A fresh player "Bob" with a helicopter, on the handheld platform (its stick takes the pad the test holds).
    /// </summary>
    internal static void Boot()
    {
        Application.platform = RuntimePlatform.IPhonePlayer;
        ProfileTests.NewProfile();
        Host.Configure();
        PilotHelper.CreateNewPilot("Bob");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        // What an earlier run in this process left: its helicopters went with its scene, its game data stays.
        foreach (Helicopter left in PlayerFactory.HelicoptersInScene.ToArray())
        {
            PlayerFactory.HelicopterDestroyed(left);
        }

        PlayerFactory.ClearGameData();
        // A training flown earlier in this process ended without the menu, which forgets its mission.
        typeof(PlayerFactory).GetProperty("MissionDescription").SetValue(null, null);
        Host.Boot();
    }

    /// <summary>
    /// The servers stand-in here, its web services answering from no data: success, no news, no prices.
    /// </summary>
    internal static void StartServers()
    {
        Servers.Program.StartAll(new[] { "--web-data", Directory.CreateTempSubdirectory("net").FullName, "--web-port", AddressMap.Port("server.example", 80).ToString(), "--master-port", AddressMap.Port("203.0.113.10", 23466).ToString() });
    }

    /// <summary>
    /// Passes the server's frames on, and the client's but for instantiations (frames of type 5).
    /// </summary>
    private static void Relay(TcpClient client, TcpClient server)
    {
        new Thread(() =>
        {
            try
            {
                server.GetStream().CopyTo(client.GetStream());
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
            }
        }) { IsBackground = true }.Start();
        BinaryReader reader = new BinaryReader(client.GetStream());
        BinaryWriter writer = new BinaryWriter(server.GetStream());
        try
        {
            while (true)
            {
                byte[] frame = reader.ReadBytes(reader.ReadInt32());
                if (frame[0] != 5)
                {
                    writer.Write(frame.Length);
                    writer.Write(frame);
                }
            }
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException)
        {
        }
    }

    /// <summary>
    /// Runs frames in real time, as the other program does, until done.
    /// </summary>
    internal static void Frames(Func<bool> done, double seconds)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
            Host.RunRealTimeFrame();
        }
    }

    private static void Seconds(double seconds)
    {
        Stopwatch clock = Stopwatch.StartNew();
        Frames(() => clock.Elapsed.TotalSeconds >= seconds, seconds + 1);
    }

    /// <summary>
    /// Starts the game program with its command line (none: a player on a handheld) and its commands.
    /// </summary>
    private Process StartGame(string commands, params string[] args)
    {
        StartServers();
        ProcessStartInfo start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true };
        start.ArgumentList.Add(typeof(Host).Assembly.Location);
        foreach (string arg in args)
        {
            start.ArgumentList.Add(arg);
        }

        if (args.Length == 0)
        {
            start.Environment["GAME_PLATFORM"] = "Android";
        }

        start.Environment["PLAYERPREFS_FILE"] = Path.Combine(Path.GetTempPath(), "net-" + Guid.NewGuid() + ".xml");
        Process game = Process.Start(start);
        game.OutputDataReceived += (sender, line) =>
        {
            lock (printed)
            {
                printed.AppendLine(line.Data);
            }
        };
        game.BeginOutputReadLine();
        game.StandardInput.Write(commands);
        game.StandardInput.Close();
        return game;
    }

    private string Printed()
    {
        lock (printed)
        {
            return printed.ToString();
        }
    }

    private static void Stop(Process game)
    {
        if (!game.HasExited)
        {
            game.Kill();
        }
    }
}
