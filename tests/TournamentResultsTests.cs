using System.Collections.Generic;
using TournamentUtils.Models;
using Xunit;

public class TournamentResultsTests
{
    [Fact]
    public void ResultsWrittenAndReadBackGiveTheSameGames()
    {
        var game = new TournamentGame
        {
            Results = new List<TournamentGameResult>
            {
                new TournamentGameResult { GameId = 5, PlayerId = 12, Crashes = 0, Deaths = 3, Frags = 7, Place = 1, Rating = 2.5f },
                new TournamentGameResult { GameId = 5, PlayerId = 13, Crashes = 2, Deaths = 7, Frags = 3, Place = 2, Rating = -1.25f },
            }
        };

        var read = new TournamentGame();
        read.DeserializeResults(game.SerializeResults());

        Assert.Equal(2, read.Results.Count);
        for (int i = 0; i < 2; i++)
        {
            Assert.Equal(game.Results[i].ToString(), read.Results[i].ToString());
        }

        Assert.Equal(13, read.Results[1].PlayerId);
        Assert.Equal(2, read.Results[1].Place);
        Assert.Equal(-1.25f, read.Results[1].Rating);
    }

    [Fact]
    public void ShortRecordReadsAsAllZero()
    {
        var result = new TournamentGameResult("5\u200312\u20030\u20033\u20037\u20031");

        Assert.Equal(0, result.GameId);
        Assert.Equal(0, result.PlayerId);
        Assert.Equal(0, result.Place);
        Assert.Equal(0f, result.Rating);
    }

    [Fact]
    public void UnreadableFieldReadsAsZero()
    {
        var result = new TournamentGameResult("5\u2003x\u20030\u20033\u20037\u20031\u2003y");

        Assert.Equal(5, result.GameId);
        Assert.Equal(0, result.PlayerId);
        Assert.Equal(0f, result.Rating);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    public void EmptyResultsLeaveTheListAsItWas(string text)
    {
        var kept = new List<TournamentGameResult> { new TournamentGameResult { PlayerId = 4 } };
        var game = new TournamentGame { Results = kept };

        game.DeserializeResults(text);

        Assert.Same(kept, game.Results);
        Assert.Single(game.Results);
    }

    [Fact]
    public void SecondReadReplacesTheResults()
    {
        var game = new TournamentGame();
        game.DeserializeResults("1\u20032\u20033\u20034\u20035\u20036\u20037\u20021\u20039\u20033\u20034\u20035\u20036\u20037");
        game.DeserializeResults("8\u20039\u20030\u20030\u20030\u20031\u20030");

        Assert.Single(game.Results);
        Assert.Equal(9, game.Results[0].PlayerId);
    }
}
