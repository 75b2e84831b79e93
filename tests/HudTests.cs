/*
 * Drives the in-round HUD frame by frame and reads back what it drew. Each test builds a fresh HUD
 * with CreateHud, feeds it touches, keys, axes or tilt, ticks the engine, and then inspects
 * GUI.DrawCalls, the screen text or the HUD's own properties. Scene singletons come from objects
 * that are never woken, so only the values the tests set reach the HUD. The platform is static and
 * shapes which controls exist, so each test's platform is undone in Dispose.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Game;
using UnityEngine;
using Xunit;

public class HudTests : System.IDisposable
{
    /// <summary>
    /// Captured when xUnit constructs the class for a test, and restored after that test in
    /// Dispose.
    /// </summary>
    private readonly RuntimePlatform platform = Application.platform;

    public void Dispose()
    {
        Application.platform = platform;
    }

    /// <summary>
    /// A map's HUD as the host builds it: a camera, the round's content and the GUI object, on a
    /// phone (the stick, calibrate and camera buttons exist only there) or the desktop.
    /// </summary>
    private static GuiManager CreateHud(RuntimePlatform platform)
    {
        ProfileTests.NewProfile();
        Host.Configure();
        Application.platform = platform;
        PlayerFactory.ClearGameData();
        // The static mission is cleared through reflection, so a mission left by an earlier test
        // cannot shape this HUD.
        typeof(PlayerFactory).GetProperty("MissionDescription").SetValue(null, null);
        SixtyBeat.IsAttached = false;
        new GameObject("Main Camera").AddComponent<Camera>();
        // Instance is set by hand because these components are never woken and so never register
        // themselves.
        SetInstance(Inactive<GameContent>());
        SetInstance(Inactive<CommonGameObject>());
        GuiManager gui = new GameObject("GUI").AddComponent<GuiManager>();
        gui.JoystickPrefab = (GameObject)Resources.Load(Host.JoystickPrefabPath);
        // One frame lets the HUD draw once, so its buttons exist in DrawCalls before a test looks
        // them up.
        EngineHost.Tick();
        return gui;
    }

    /// <summary>
    /// A scene component that is not woken: only the values the HUD reads from it.
    /// </summary>
    private static T Inactive<T>() where T : Component
    {
        GameObject gameObject = new GameObject(typeof(T).Name);
        // The object is made inactive before the component is added, so the component's wake-up
        // code never runs and only its fields are used.
        gameObject.active = false;
        return gameObject.AddComponent<T>();
    }

    private static void SetInstance<T>(T instance)
    {
        // T must have a static property named Instance; if it has none, GetProperty returns null
        // and SetValue throws.
        typeof(T).GetProperty("Instance").SetValue(null, instance);
    }

    private static Helicopter Helicopter(int userId)
    {
        Helicopter helicopter = Inactive<Helicopter>();
        helicopter.UserId = userId;
        return helicopter;
    }

    private static GuiDrawCall Drawn(string textureName)
    {
        // Returns null when nothing visible uses that texture, which is what the radar test checks
        // for.
        return GUI.DrawCalls.FirstOrDefault(call => call.Visible && call.TextureName == textureName);
    }

    private static void Touch(TouchPhase phase, Vector2 position)
    {
        Input.SetTouches(new Touch(1, position, phase));
        EngineHost.Tick();
    }

    private static void TouchDrawn(string textureName)
    {
        Rect rect = Drawn(textureName).Rect;
        // GUI rectangles count y from the top, while touches count it from the bottom. On a
        // 480-pixel-high screen, a centre at y 100 becomes a touch at y 380.
        Touch(TouchPhase.Began, new Vector2(rect.center.x, Screen.height - rect.center.y));
    }

    [Fact]
    public void HudShowsHealthAmmunitionAndTimerOfTheOwnHelicopter()
    {
        GuiManager gui = CreateHud(RuntimePlatform.Android);

        new HelicopterInfo(Helicopter(0), HelicopterModelType.Md500, 120, 100, 10, 50, 80, 300, 16, 2);
        gui.ShowTimer(true);
        // 125 seconds shows as 02:05.
        gui.SetTimer(125);
        EngineHost.Tick();

        string screen = GUI.ScreenText();
        Assert.Contains("\"120\"", screen);
        Assert.Contains("\"300\"", screen);
        Assert.Contains("\"16\"", screen);
        Assert.Contains("\"02:05\"", screen);
        Assert.NotNull(Drawn("ggui timer"));
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void XpMessageShowsAndGoesAfterItsTime()
    {
        GuiManager gui = CreateHud(RuntimePlatform.Android);
        EngineHost.FrameSeconds = 0.5f;

        gui.AddMessage("+50 XP", 5);
        gui.AddMessage("Pilot crashed", 5);
        // Two frames of 0.5 s bring both messages up. The message added later is drawn higher,
        // with the smaller y.
        EngineHost.Tick(2);

        GuiDrawCall xp = GUI.DrawCalls.Single(call => call.Text == "+50 XP");
        GuiDrawCall crash = GUI.DrawCalls.Single(call => call.Text == "Pilot crashed");
        Assert.True(crash.Rect.y < xp.Rect.y);

        // Nine more frames bring the total to 5.5 s, past the five-second life of the XP message.
        EngineHost.Tick(9);
        Assert.DoesNotContain("+50 XP", GUI.ScreenText());
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void KeyCAdvancesTheCameraViewOncePerPress()
    {
        GuiManager gui = CreateHud(RuntimePlatform.Android);
        CameraState first = gui.CameraView;

        Input.SetKey(KeyCode.C, true);
        // Holding C for three frames advances the view only once. The two later presses take it
        // through all three views and back to the first, so the mod-3 cycle ends where it began.
        EngineHost.Tick(3);
        CameraState second = gui.CameraView;
        Input.SetKey(KeyCode.C, false);
        EngineHost.Tick();
        Input.SetKey(KeyCode.C, true);
        EngineHost.Tick();
        Input.SetKey(KeyCode.C, false);
        EngineHost.Tick();
        Input.SetKey(KeyCode.C, true);
        EngineHost.Tick();

        Assert.Equal(((int)first + 1) % 3, (int)second);
        Assert.Equal(first, gui.CameraView);
        Assert.Equal(first, Profile.ProfileData.CameraView);
    }

    [Fact]
    public void CalibrateButtonKeepsTheRestTiltAndUnlocksControls()
    {
        GuiManager gui = CreateHud(RuntimePlatform.Android);
        Vector3 rest = new Vector3(0.1f, -0.2f, -0.9f);
        Input.acceleration = rest;

        Rect button = Drawn("ggui accelerometer").Rect;
        GUI.Click(button.center.x, button.center.y);
        EngineHost.Tick();
        // The tilt is changed after the click to show that only the tilt at the moment of the
        // click is kept.
        Input.acceleration = new Vector3(0.5f, 0.5f, 0.5f);

        Assert.True(CommonGameObject.Instance.IsCalibrated);
        Assert.Equal(rest, Profile.ProfileData.Calibration);
    }

    [Fact]
    public void StickGivesTheAxesOnlyAfterCalibration()
    {
        GuiManager gui = CreateHud(RuntimePlatform.Android);
        // The stick's centre in unscaled units, multiplied by the HUD scale so the touch lands on
        // it at any screen size.
        Vector2 centre = new Vector2(160.5f, 152.5f) * gui.Scale;

        Touch(TouchPhase.Began, centre);
        // A drag of 300 scaled units to the right is taken as full right, yet it still reads 0
        // because the controls are not calibrated.
        Touch(TouchPhase.Moved, centre + new Vector2(300, 0) * gui.Scale);
        Assert.Equal(0f, gui.GetAxisX());

        CommonGameObject.Instance.IsCalibrated = true;
        // No frame is run after calibrating, so the axis reflects the calibration at the moment it
        // is read.
        Assert.Equal(1f, gui.GetAxisX());
        Assert.Equal(0f, gui.GetAxisY());

        Touch(TouchPhase.Ended, centre);
        Assert.Equal(0f, gui.GetAxisX());
    }

    [Fact]
    public void FireButtonFiresOnlyAfterCalibration()
    {
        GuiManager gui = CreateHud(RuntimePlatform.Android);

        TouchDrawn("ggui gun");
        Assert.False(gui.IsFireBulletPressed);

        CommonGameObject.Instance.IsCalibrated = true;
        EngineHost.Tick();
        Assert.True(gui.IsFireBulletPressed);
        Assert.False(gui.IsFireRocketPressed);

        // No touches at all releases the button on the next frame.
        Input.SetTouches();
        EngineHost.Tick();
        Assert.False(gui.IsFireBulletPressed);
    }

    [Fact]
    public void DesktopFiresWithTheBulletAxisButNotWhileLookingBack()
    {
        GuiManager gui = CreateHud(RuntimePlatform.WindowsPlayer);
        Input.SetAxis("Bullet", 1f);

        EngineHost.Tick();
        Assert.True(gui.IsFireBulletPressed);

        // Q looks backwards, and while it is held the bullet axis fires nothing.
        Input.SetKey(KeyCode.Q, true);
        EngineHost.Tick();
        Assert.True(gui.IsBackCamera);
        Assert.False(gui.IsFireBulletPressed);
    }

    [Fact]
    public void RadarNeedsTheRadarBoost()
    {
        GuiManager gui = CreateHud(RuntimePlatform.Android);
        // The radar reads the pilot's boosts, so a pilot must exist. Without the Radar boost,
        // nothing is drawn.
        PilotHelper.CreateNewPilot("Ace");
        List<Helicopter> enemies = new List<Helicopter> { Helicopter(2) };

        gui.UpdateRadar(enemies);
        EngineHost.Tick();
        Assert.Null(Drawn("ggui radar"));

        UpgradeBonusHelper.BuyUpgradeBonusFree(UpgradeBonus.Radar);
        gui.UpdateRadar(enemies);
        EngineHost.Tick();
        Assert.NotNull(Drawn("ggui radar"));
    }

    [Fact]
    public void EnemyMarkersAreRebuiltForNewEnemies()
    {
        GuiManager gui = CreateHud(RuntimePlatform.Android);

        gui.UpdateEnemyIndicators(new List<Helicopter> { Helicopter(2), Helicopter(3) });
        // The second call replaces the two earlier markers rather than adding to them, which
        // leaves a single target.
        gui.UpdateEnemyIndicators(new List<Helicopter> { Helicopter(4) });
        EngineHost.Tick();

        Assert.Single(GUI.DrawCalls, call => call.TextureName == "ggui target");
    }

    [Fact]
    public void RescueTallyShowsItsThreeCounts()
    {
        GuiManager gui = CreateHud(RuntimePlatform.Android);

        // Only the first and third counts are checked, under their labels In fire and Saved.
        gui.SetSaveStatistics(3, 1, 2);
        EngineHost.Tick();

        string screen = GUI.ScreenText();
        Assert.Contains("\"In fire\"", screen);
        Assert.Contains("\"3\"", screen);
        Assert.Contains("\"Saved\"", screen);
        Assert.Contains("\"2\"", screen);
    }
}
