using Irrelevant.Assets.Scripts.Utils.Network;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the network jobs rest on: ids and teams of players who join, the server Play chooses.
/// </summary>
public class NetworkRulesTests
{
    [Fact]
    public void ANewPlayerTakesTheFirstFreeIdAndTheSmallerTeam()
    {
        NetworkGameTests.Boot();
        NetworkManager.CreateServer(new LocalServerInformation(new ServerInformation { Name = "Local", Map = Level.GreatIndustry, MaxConnections = 4 }));
        for (int i = 0; i < 300 && (GameContent.Instance == null || !GameContent.Instance.IsHelicopterInstantiated); i++)
        {
            EngineHost.Tick();
        }

        EngineHost.Tick();
        // The host's helicopter holds 1; a player who left freed 2.
        PlayerFactory.AddPlayer(new ConnectedPlayer { Id = 3, Team = Team.Team1 });
        Assert.Equal(2, PlayerFactory.GetFreeUserId());

        PlayerFactory.ClearGameData();
        Options.GameType = GameType.TeamGame;
        PlayerFactory.AddPlayer(new ConnectedPlayer { Id = 2, Team = Team.Team1 });
        Assert.Equal(Team.Team2, PlayerFactory.PlayerTeam);
        NetworkManager.StopServer();
    }

    [Fact]
    public void PlayTakesALowRankToAnEvenPortServerUnderHalfFullPassingLittleUsedDynamicOnes()
    {
        // The version check answers and the list is refreshed before these servers are put in it.
        BootWithTheServerList();

        NetworkManager.OnlineServers.Clear();
        NetworkManager.OnlineServers.AddRange(new[] { Online("dynamic 1", 10000, 1), Online("Empty", 10002, 0), Online("Busy", 10004, 3), Online("Odd", 10001, 2) });

        NetworkManager.JoinGame();

        Assert.Equal("Busy", GameContent.ActiveServer.Name);
    }

    [Fact]
    public void AServerListRefreshEndsWhenTheMasterServerCannotBeReached()
    {
        BootWithTheServerList();

        // The next refresh goes where nothing listens.
        string ipAddress = MasterServer.ipAddress;
        int port = MasterServer.port;
        MasterServer.ipAddress = "127.0.0.1";
        MasterServer.port = FreePorts.Take(1)[0];
        for (int i = 0; i < 1000 && !NetworkManager.IsRefreshingServers; i++)
        {
            EngineHost.Tick();
        }

        for (int i = 0; i < 1000 && NetworkManager.IsRefreshingServers; i++)
        {
            EngineHost.Tick();
        }

        MasterServer.ipAddress = ipAddress;
        MasterServer.port = port;
        Assert.False(NetworkManager.IsRefreshingServers);
    }

    /// <summary>A player booted beside the servers stand-in, once the version check and the first server list have answered</summary>
    private static void BootWithTheServerList()
    {
        NetworkGameTests.Boot();
        NetworkGameTests.StartServers();
        for (int i = 0; i < 300 && (NetworkManager.UpdatePath != string.Empty || NetworkManager.IsRefreshingServers); i++)
        {
            Game.Host.RunRealTimeFrame();
        }
    }

    private static OnlineServerInformation Online(string name, int port, int players)
    {
        string comment = new ServerInformation { Name = name, Port = port, MaxConnections = 10 }.GenerateInformationString();
        return new OnlineServerInformation(new HostData { comment = comment, connectedPlayers = players });
    }
}
