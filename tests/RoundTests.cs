/*
 * Runs rounds through the engine host frame by frame and checks flight, weapons, damage, respawn,
 * round end, hosting, the tutorial and leaving. BootToMenu resets the profile, seeds Random,
 * clears leftover helicopters, zeroes the pad and waits for the menu. StartMission then loads a
 * training mission and hands back the player's helicopter, and AddBot places an AI helicopter
 * relative to it. Frames ticks until a condition holds and fails the test if it never does, and
 * Seconds turns a time into a tick count. Inputs go through the static pad state, the keyboard or
 * the Commands touch script.
 */
using System;
using System.IO;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.Rewards;
using Game;
using Irrelevant.Assets.Scripts.GUI.Elements;
using Irrelevant.Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;
using Xunit;

/// <summary>A round flown on this machine: free flight and the tutorial</summary>
public class RoundTests
{
    /// <summary>An AI helicopter flown here: it does not read the player's controls</summary>
    private class Bot : Helicopter
    {
        /// <summary>
        /// This is the only member the bot overrides; everything else is the ordinary Helicopter.
        /// </summary>
        public override bool IsAi
        {
            get { return true; }
        }
    }

    /// <summary>Boots the game to its menu on the platform (an iPhone by default) with a 60beat pad, with a new pilot owning an Md500</summary>
    private static void BootToMenu(int gameTime, RuntimePlatform platform = RuntimePlatform.IPhonePlayer)
    {
        // The platform is set first, before anything else in the boot runs.
        Application.platform = platform;
        ProfileTests.NewProfile();
        Host.Configure();
        // A fixed seed keeps random choices the same from run to run.
        UnityEngine.Random.seed = 1;
        PilotHelper.CreateNewPilot("Ace");
        ProfileHelicopterHelper.BuyHelicopter(HelicopterModelType.Md500, false);
        RewardHelper.ClearRewardsToShow();
        // Helicopters left by an earlier test are removed; ToArray takes a snapshot first, so the
        // loop does not depend on the collection staying unchanged while helicopters are removed.
        foreach (Helicopter left in PlayerFactory.HelicoptersInScene.ToArray())
        {
            PlayerFactory.HelicopterDestroyed(left);
        }

        SixtyBeat.IsAttached = true;
        SixtyBeat.Set60BeatEnabled(true);
        // Every axis and button the tests press starts at zero, so no input carries over from an
        // earlier test.
        SixtyBeat.State.x1 = SixtyBeat.State.y1 = SixtyBeat.State.y2 = SixtyBeat.State.button1 = SixtyBeat.State.buttonL1 = 0f;
        Host.Boot();
        Frames(() => EngineHost.LoadedLevelName == "Menu");
        // Level and game time are set only once the menu has loaded.
        Options.SelectedLevel = Level.GreatIndustry;
        Options.GameTime = gameTime;
    }

    /// <summary>Starts the mission from the menu and, with the pad, calibrates; returns the player's helicopter</summary>
    private static Helicopter StartMission(MissionDescriptionBase mission, int gameTime = 300, RuntimePlatform platform = RuntimePlatform.IPhonePlayer, bool withPad = true)
    {
        BootToMenu(gameTime, platform);
        // BootToMenu always attaches the pad; this undoes it when withPad is false, leaving touch
        // or keyboard input.
        SixtyBeat.IsAttached = withPad;
        PlayerFactory.LoadTraining(mission);
        // Waits for both the mission level and the player's helicopter, since the helicopter is
        // looked up at the end.
        Frames(() => EngineHost.LoadedLevelName == mission.Level.ToString() && GameContent.Instance.IsHelicopterInstantiated);
        if (withPad)
        {
            GuiManager.Instance.Calibrate();
        }

        // One tick runs after calibration, before the helicopter is handed back.
        EngineHost.Tick();
        return PlayerFactory.GetMineHelicopter();
    }

    /// <summary>An AI helicopter of the team at the distance ahead of the player's helicopter</summary>
    private static Helicopter AddBot(Helicopter mine, float distance, int userId = 2, Team team = Team.Undefined)
    {
        var bot = new GameObject("bot");
        bot.AddComponent<Rigidbody>();
        bot.AddComponent<AudioSource>();
        // A negative distance places the bot behind instead, as with the enemy in
        // TeamMatesDoNotHurtEachOther.
        bot.transform.position = mine.Transform.position + mine.Transform.forward * distance;
        bot.transform.rotation = mine.Transform.rotation;
        var helicopter = bot.AddComponent<Bot>();
        helicopter.Init(HelicopterModelType.Md500, Skin.Default, userId, "Bot" + userId, team, Rank.Recruit, true);
        // One tick lets the new helicopter go through a frame before the test uses it.
        EngineHost.Tick();
        return helicopter;
    }

    /// <summary>
    /// Ticks until done returns true or limit ticks pass, 900 by default, then asserts done, so a
    /// condition never reached fails the test here rather than later.
    /// </summary>
    internal static void Frames(Func<bool> done, int limit = 900)
    {
        for (int i = 0; i < limit && !done(); i++)
        {
            EngineHost.Tick();
        }

        Assert.True(done());
    }

    private static void Seconds(float seconds)
    {
        // Rounds up to whole frames: with a 0.02-second frame, 0.51 seconds is 25.5 frames and
        // gives 26 ticks.
        EngineHost.Tick((int)Math.Ceiling(seconds / EngineHost.FrameSeconds));
    }

    [Fact]
    public void FreeFlightHelicopterMovesForwardAndCountsFlightTime()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());
        Vector3 start = mine.Transform.position;
        Vector3 forward = mine.Transform.forward;

        // A full y2 axis on the pad is what moves the helicopter forward here.
        SixtyBeat.State.y2 = 1f;
        Seconds(11f);

        Assert.Equal("GreatIndustry", EngineHost.LoadedLevelName);
        Assert.True(Vector3.Dot(mine.Transform.position - start, forward) > 100f);
        Assert.Equal(10, Profile.Pilot.Helicopter.FlightSeconds);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void SwipeUpWithFullEnergyClimbsAndSpendsTheEnergy()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());
        float height = mine.Transform.position.y;

        var commands = new Commands(new StringWriter());
        // Two touch points 200 pixels apart vertically make the swipe, followed by one simulated
        // second.
        foreach (string line in new[] { "touch 480 400", "touch 480 200", "touch", "seconds 1" })
        {
            commands.Run(line);
        }

        Assert.True(mine.Transform.position.y > height + 10f);
        Assert.True(mine.HelicopterInfo.Energy < mine.HelicopterInfo.MaxEnergy);
    }

    [Fact]
    public void BulletsCrossingAnotherHelicopterLowerItsHitPoints()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());
        Helicopter bot = AddBot(mine, 150f);
        float maxHitPoints = bot.HelicopterInfo.MaxHitPoints.Value;

        // With buttonL1 held at 1, the gun keeps firing for the whole second.
        SixtyBeat.State.buttonL1 = 1f;
        Seconds(1f);

        Assert.True(bot.HelicopterInfo.HitPoints < maxHitPoints);
        Assert.True(mine.HelicopterInfo.Bullets < mine.HelicopterInfo.MaxBulletsCount.Value);
        // More shots than hits means some bullets missed, and at least one hit was counted.
        Assert.True(Profile.Pilot.BulletHitCount > 0 && Profile.Pilot.BulletShotCount > Profile.Pilot.BulletHitCount);
        Assert.Contains(AudioSource.PlayLog, played => played.StartsWith("Bullet"));
    }

    [Fact]
    public void KillRaisesTheScoreAndThePilotsFrags()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());
        Helicopter bot = AddBot(mine, 150f);
        // With one hit point left, the first bullet that lands is expected to kill.
        bot.HelicopterInfo.HitPoints = 1f;

        SixtyBeat.State.buttonL1 = 1f;
        Seconds(1f);

        Team winTeam;
        // The first row of the rating table is the leader; the winning team is not checked.
        var leader = GameContent.Instance.PlayersRating.GetRatingTable(out winTeam)[0];
        Assert.Equal(mine.UserId, leader.Key);
        Assert.Equal(1, leader.Value.HitCount);
        Assert.Equal(1, Profile.Pilot.Helicopter.FragsInSingleplayer);
    }

    [Fact]
    public void EmptyHelicopterFallsAndRespawnsAtItsPoint()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());

        mine.HelicopterInfo.HitPoints = 0f;
        // Hiding the model marks the crash; the respawn must follow within 45 frames.
        Frames(() => !mine.Model.Visible);
        Frames(() => mine.Model.Visible, 45);

        Assert.Equal(mine.HelicopterInfo.MaxHitPoints.Value, mine.HelicopterInfo.HitPoints);
        // Full hit points and the exact respawn point show the helicopter came back as new.
        Assert.Equal(RespawnManager.Instance.GetRespawnPoint(mine.UserId), mine.Transform.position);
    }

    [Fact]
    public void InFrontViewARespawnedHelicopterKeepsItsBodyHidden()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());
        // The view is set before the crash, so the respawn happens in front view.
        Profile.ProfileData.CameraView = CameraState.FrontView;

        mine.HelicopterInfo.HitPoints = 0f;
        Frames(() => !mine.Model.Visible);
        Frames(() => mine.Model.Visible, 45);

        Assert.False(mine.Model.BodyRenderer.enabled);
    }

    [Fact]
    public void RoundEndsWhenItsTimeRunsOutAndShowsThePlaces()
    {
        // A three-second round, so Seconds(3f) runs it to its end.
        StartMission(new MissionDescriptionTrainingFreeFly(), 3);

        Seconds(3f);

        Assert.True(GameContent.Instance.IsPaused);
        Assert.False(GameContent.Instance.GuiObject.active);
        Assert.True(Profile.Pilot.Experience >= 500);
        // The places screen must list the pilot and the play-again text in capitals.
        string screen = GUI.ScreenText();
        Assert.Contains("Ace", screen);
        Assert.Contains(LocalizationManager.ToLocalizedString(LocalizationKey.PlayAgain).ToUpper(), screen);
    }

    [Fact]
    public void RoundHostedHereEndsWithItsResultsAndTheServerStopsOnLeaving()
    {
        BootToMenu(3);

        // Hosting a server from the menu loads its map; Network.isServer confirms this machine
        // hosts.
        NetworkManager.CreateServer(new LocalServerInformation(new ServerInformation { Name = "Local", Map = Level.GreatIndustry, MaxConnections = 4 }));
        Frames(() => EngineHost.LoadedLevelName == "GreatIndustry" && GameContent.Instance.IsHelicopterInstantiated);
        Assert.True(Network.isServer);
        // Half a second beyond the three-second game time lets the round end.
        Seconds(3.5f);

        // A hosted round is expected to give at least 1000 experience, against 500 for the
        // training round above.
        Assert.True(Profile.Pilot.Experience >= 1000);
        Assert.Contains(LocalizationManager.ToLocalizedString(LocalizationKey.PlayAgain).ToUpper(), GUI.ScreenText());
        // Going back to the menu must also stop the hosted server.
        PlayerFactory.GoToMenu();
        Frames(() => EngineHost.LoadedLevelName == "Menu");
        Assert.False(NetworkManager.IsServerStarted);
    }

    [Fact]
    public void TutorialOnAPhoneGoesOnWhenTheStickClimbs()
    {
        // On the iPhone platform without a pad, the tutorial is driven by touch.
        Helicopter mine = StartMission(new MissionDescriptionTutorial(), withPad: false);
        Seconds(0.5f);
        // The tutorial places the helicopter at a fixed point, which is checked exactly.
        Assert.Equal(new Vector3(-340f, 150f, 1000f), mine.Transform.position);
        Assert.Contains(LocalizationManager.ToLocalizedString(LocalizationKey.TutorialJoystickAltitudeUp), GUI.ScreenText());

        var commands = new Commands(new StringWriter());
        // The touch is never lifted, so it stays held through the 1.5 seconds; after that, the
        // next tutorial step's text must show.
        commands.Run("touch 160 400");
        commands.Run("seconds 1.5");

        Assert.Contains(LocalizationManager.ToLocalizedString(LocalizationKey.TutorialJoystickAltitudeDown), GUI.ScreenText());
    }

    [Fact]
    public void GuidedMissileLocksOnAndHitsItsTarget()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());
        Helicopter bot = AddBot(mine, 300f);
        // The 1.5 seconds give the lock time to settle on the bot 300 ahead.
        Seconds(1.5f);
        Assert.Same(bot, AutoAimingManager.LockedTarget);

        // The button is pressed for one tick and released, so exactly one rocket leaves.
        SixtyBeat.State.button1 = 1f;
        EngineHost.Tick();
        SixtyBeat.State.button1 = 0f;
        Seconds(2f);

        Assert.Equal(mine.HelicopterInfo.MaxAutoAimingRocketsCount.Value - 1, mine.HelicopterInfo.AutoAimingRockets);
        Assert.True(bot.HelicopterInfo.HitPoints < bot.HelicopterInfo.MaxHitPoints.Value);
    }

    [Fact]
    public void DecoyDrawsAGuidedMissileOffThePlayer()
    {
        // On the Linux platform the decoy is launched with the X key below.
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly(), platform: RuntimePlatform.LinuxPlayer);
        Helicopter bot = AddBot(mine, 300f);

        // The bot fires at the player, so a projectile aimed at this machine exists before the
        // decoy.
        bot.FireAutoAimingRocket(mine);
        Assert.True(ProjectileFactory.IsExistProjectilesSentToMe());
        Input.SetKey(KeyCode.X, true);
        EngineHost.Tick(2);

        Assert.True(IRCMManager.IsHelicopterLaunchedIRCM(mine.UserId));
        Assert.False(ProjectileFactory.IsExistProjectilesSentToMe());
        // X is released so the key does not stay down for later tests.
        Input.SetKey(KeyCode.X, false);
    }

    [Fact]
    public void ShotBarrelExplodes()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());
        Barrel barrel = EngineHost.FindAll<Barrel>()[0];
        // With no rotation, forward is +z, so the barrel sits 150 ahead and 3.5 up.
        mine.Transform.rotation = Quaternion.identity;
        barrel.Transform.position = mine.Transform.position + new Vector3(0f, 3.5f, 150f);

        SixtyBeat.State.buttonL1 = 1f;
        Seconds(2f);

        // The barrel stays enabled after the shot, and its first child's particle system plays.
        Assert.True(barrel.enabled);
        Assert.True(barrel.Transform.GetChild(0).GetComponent<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void EngineAndGunAreHeard()
    {
        StartMission(new MissionDescriptionTrainingFreeFly());

        SixtyBeat.State.buttonL1 = 1f;
        Seconds(0.5f);

        Assert.Contains(AudioSource.PlayLog, played => played.StartsWith("EngineMd500"));
        Assert.Contains(AudioSource.PlayLog, played => played.StartsWith("MachineGunNew"));
    }

    [Fact]
    public void LeavingTheRoundGoesBackToTheMenuWithTheCamera()
    {
        StartMission(new MissionDescriptionTrainingFreeFly());

        PlayerFactory.GoToMenu();
        Frames(() => EngineHost.LoadedLevelName == "Menu");

        Assert.True(GameContent.Instance == null);
        Assert.True(Camera.main != null);
    }

    [Fact]
    public void TeamMatesDoNotHurtEachOther()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());
        Helicopter mate = AddBot(mine, 150f, 2, mine.PlayerTeam);
        Helicopter enemy = AddBot(mine, -150f, 3, Team.Team2);
        // The team game type is set after both bots exist; the Hit calls below are checked under
        // it.
        Options.GameType = GameType.TeamGame;

        // Both hits are credited to the player with 50 damage; only the enemy's hit points must
        // fall.
        mate.Hit(mine.UserId, 50, ProjectileType.Bullet);
        enemy.Hit(mine.UserId, 50, ProjectileType.Bullet);

        Assert.Equal(mate.HelicopterInfo.MaxHitPoints.Value, mate.HelicopterInfo.HitPoints);
        Assert.True(enemy.HelicopterInfo.HitPoints < enemy.HelicopterInfo.MaxHitPoints.Value);
        // The game type is set back to DeathMatch for the tests that follow.
        Options.GameType = GameType.DeathMatch;
    }

    [Fact]
    public void EmptyGunDoesNotFire()
    {
        Helicopter mine = StartMission(new MissionDescriptionTrainingFreeFly());
        // With the magazine empty, holding the trigger must not count a single shot.
        mine.HelicopterInfo.Bullets = 0;

        SixtyBeat.State.buttonL1 = 1f;
        Seconds(0.5f);

        Assert.Equal(0, Profile.Pilot.BulletShotCount);
    }
}
