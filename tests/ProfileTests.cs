/*
 * Provides the profile setup the other test classes share and checks the pilot profile against the
 * PlayerPrefs file behind it. NewProfile gives each test a fresh engine and its own temporary
 * prefs file. Restart reparses that file as a new run would, so a value that survives Restart has
 * gone through storage. The tests also cover values over their limits, the Lite edition's rank cap
 * and restoring an auto-stored copy.
 */
using System;
using System.IO;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Device;
using Assets.Scripts.World.Players.PilotData;
using UnityEngine;
using Xunit;

/// <summary>Pilot profile store and ranks</summary>
public class ProfileTests
{
    /// <summary>A fresh engine, an empty PlayerPrefs file and an empty profile; returns the file</summary>
    internal static string NewProfile()
    {
        EngineHost.Reset();
        // A Guid in the file name keeps each test's prefs file apart, so no test reads what
        // another wrote.
        string path = Path.Combine(Path.GetTempPath(), "profile-" + Guid.NewGuid() + ".xml");
        PlayerPrefs.FilePath = path;
        // The string checks on the "profile" key in these tests read it with no synchronize call,
        // which rests on this flag being false.
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;
        // An empty string restores an empty profile, with no pilot until CreateNewPilot runs.
        Profile.Restore(string.Empty);
        return path;
    }

    /// <summary>Reads PlayerPrefs again from its file and the profile from it, as a new run does</summary>
    internal static void Restart(string path)
    {
        PlayerPrefs.FilePath = path;
        Profile.Restore(PlayerPrefs.GetString("profile"));
    }

    [Fact]
    public void NewPilotSurvivesRestart()
    {
        string path = NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        Profile.Pilot.DisplayedName = "Shown";
        Profile.Pilot.Crashes = 2;
        Profile.ProfileData.ControlType = 1;

        Restart(path);

        // The stored pilot element carries the name and the starting money of 50000.
        Assert.Contains("<pilot selected=\"\" name=\"Ace\" money=\"50000\"", PlayerPrefs.GetString("profile"));
        Assert.Equal("Ace", Profile.Pilot.Name);
        Assert.Equal("Shown", Profile.Pilot.DisplayedName);
        Assert.Equal(2, Profile.Pilot.Crashes);
        Assert.Equal(HelicopterModelType.Md500, Profile.Pilot.HelicopterModelType);
        // A newly bought helicopter stores wear 0.99, compared to four decimal places.
        Assert.Equal(0.99f, Profile.Pilot.Helicopter.Wear, 4);
        Assert.Equal(1, Profile.ProfileData.ControlType);
    }

    [Fact]
    public void MoneyAboveLimitAndExperienceJumpsAreIgnored()
    {
        NewProfile();
        PilotHelper.CreateNewPilot("Ace");

        // Each value is one over its limit, or, for experience, one over the Marshal minimum;
        // every assignment is dropped and the starting values stay.
        Profile.Pilot.Money = PilotData.MaxAllowedGameMoney + 1;
        Profile.Pilot.Gold = PilotData.MaxAllowedGameMoney + 1;
        Profile.Pilot.Experience = RankHelper.GetMinExperienceForRank(Rank.Marshal) + 1;

        Assert.Equal(50000, Profile.Pilot.Money);
        Assert.Equal(0, Profile.Pilot.Gold);
        Assert.Equal(0, Profile.Pilot.Experience);
    }

    [Fact]
    public void LiteEditionStopsAtItsRankCap()
    {
        NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        Profile.ProfileData.EffectiveVersionType = VersionType.Lite;

        // In the Lite edition, experience meant for Captain is cut back to the SecondLieutenant
        // minimum, and that rank's gold reward is paid.
        Profile.Pilot.Experience = RankHelper.GetMinExperienceForRank(Rank.Captain);

        Assert.Equal(Rank.SecondLieutenant, Profile.Pilot.Rank);
        Assert.Equal(RankHelper.GetMinExperienceForRank(Rank.SecondLieutenant), Profile.Pilot.Experience);
        Assert.Equal(RankHelper.GetGoldRewardForRank(Rank.SecondLieutenant), Profile.Pilot.Gold);

        // Back on the default edition, the same experience reaches Captain.
        Profile.ProfileData.EffectiveVersionType = VersionType.Default;
        Profile.Pilot.Experience = RankHelper.GetMinExperienceForRank(Rank.Captain);

        Assert.Equal(Rank.Captain, Profile.Pilot.Rank);
    }

    [Fact]
    public void StoredProfileIsRestoredOnRequest()
    {
        NewProfile();
        PilotHelper.CreateNewPilot("Ace");
        // The stored copy is taken before the money is changed, so restoring it brings back 50000
        // and records a synchronization time.
        PlayerProfileHelper.AutoStoreProfile();
        Profile.Pilot.Money = 10;

        PlayerProfileHelper.RestoreProfile(false);

        Assert.Equal(50000, Profile.Pilot.Money);
        Assert.NotEqual(string.Empty, Profile.ProfileData.ProfileLastTimeSynchronized);
    }
}
