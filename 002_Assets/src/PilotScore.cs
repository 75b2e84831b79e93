using System;
using System.Collections.Generic;
using Assets.Scripts.World.Players.PilotData;

/// <summary>
/// One entry of the online top-scores table, parsed from one line of the server's answer:
/// "place|device id|pilot name|score"; place 0 is a pilot not in the table yet.
/// </summary>
public class PilotScore
{
    private readonly DateTime loadedTime = DateTime.Now;

    /// <summary>
    /// A line that is no entry (an error text) leaves every value empty.
    /// </summary>
    public PilotScore(string entry)
    {
        string[] values = (entry ?? string.Empty).Trim().Split('|');
        if (values.Length == 4)
        {
            Place = Parser.To<int>(values[0]);
            UniqueId = values[1];
            Name = values[2];
            Score = Parser.To<float>(values[3]);
        }
    }

    public bool IsObsolete
    {
        get { return DateTime.Now - loadedTime > TopScoresManager.ObsoleteTime; }
    }

    public string Name { get; private set; }

    public int Place { get; private set; }

    public float Score { get; private set; }

    public string UniqueId { get; private set; }

    /// <summary>
    /// One entry per line; lines that are no entry are skipped, so an error text gives an empty list.
    /// </summary>
    public static List<PilotScore> ParseScores(string scores)
    {
        var table = new List<PilotScore>();
        foreach (string line in (scores ?? string.Empty).Split('\n'))
        {
            var score = new PilotScore(line);
            if (score.UniqueId != null)
            {
                table.Add(score);
            }
        }

        return table;
    }
}
