/*
 * Flies missions alone on a phone platform, from the main menu into the mission scene and back.
 * Boot prepares a pilot, with or without a helicopter, boots the host and waits for the menu. The
 * tests then drive it through text commands and wait for loaded scenes using RoundTests.Frames.
 */
using System;
using System.IO;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.World.Players.Rewards;
using Game;
using UnityEngine;
using Xunit;

/// <summary>The missions flown alone, from the main menu to the won mission's page</summary>
public class MenuTrainingTests : IDisposable
{
    private readonly RuntimePlatform platform = Application.platform;
    private Commands commands;

    public void Dispose()
    {
        // The static platform is restored after each test.
        Application.platform = platform;
    }

    /// <summary>A fresh profile with a pilot (owning an Md500 unless told), the host's boot as a phone, and frames until the main menu is drawn</summary>
    private void Boot(bool withHelicopter = true)
    {
        ProfileTests.NewProfile();
        Host.Configure();
        // A phone: on the desktop the code has no flight axes.
        Application.platform = RuntimePlatform.IPhonePlayer;
        AlertHelper.RemoveAlert();
        // Rewards left over from an earlier test are cleared, so none of them appear on the
        // mission page.
        RewardHelper.ClearRewardsToShow();
        PilotHelper.CreateNewPilot("Ace");
        if (withHelicopter)
        {
            ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        }

        Host.Boot();
        commands = new Commands(new StringWriter());
        // Runs frames until the TRAINING entry is visible.
        RoundTests.Frames(() => MenuTests.Shows("TRAINING"));
    }

    private void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            commands.Run(line);
        }
    }

    [Fact]
    public void TrainingStartsFreeFlightWithThePlayersHelicopter()
    {
        Boot();

        Run("click TRAINING", "wait 15", "click TESTING", "click Play");
        // The scene is named after the mission's level, and the wait also covers the helicopter
        // being spawned.
        RoundTests.Frames(() => EngineHost.LoadedLevelName == PlayerFactory.MissionDescription.Level.ToString() && GameContent.Instance.IsHelicopterInstantiated);

        Assert.True(PlayerFactory.IsTrainingFreeFlyMission);
        Assert.NotNull(PlayerFactory.GetMineHelicopter());
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void PilotWithoutHelicopterIsToldToBuyOne()
    {
        Boot(false);

        Run("click TRAINING", "wait 15", "click Play");

        Assert.True(MenuTests.Shows("You have to buy a helicopter."));
        Assert.Equal("Menu", EngineHost.LoadedLevelName);
    }

    [Fact]
    public void WonMissionPaysAndItsPageGoesBackToTheMissions()
    {
        Boot();
        Run("click TRAINING", "wait 15", "click TUTORIAL", "click Play");
        RoundTests.Frames(() => EngineHost.LoadedLevelName == PlayerFactory.MissionDescription.Level.ToString() && GameContent.Instance.IsHelicopterInstantiated);
        EngineHost.Tick();

        // The win is raised directly rather than by flying the mission.
        PlayerFactory.MissionDescription.OnMissionWin(EventArgs.Empty);
        Run("wait");
        Assert.True(MenuTests.Shows("Mission completed"));
        // 50,000 starting silver plus the tutorial's 5,000 reward makes 55,000.
        Assert.Equal(55000, Profile.Pilot.Money);

        Run("click MISSIONS");
        // MISSIONS reloads the menu scene and opens the mission list. BACK from there returns to
        // the main menu.
        RoundTests.Frames(() => EngineHost.LoadedLevelName == "Menu" && MenuTests.Shows("SELECT MISSION"));
        Run("click BACK", "wait 15");
        Assert.Equal(GameDialog.MainMenu, DialogsHelper.CurrentDialog);
    }
}
