/*
 * Drives the in-game heads-up display for the local player's helicopter and turns raw input into
 * the pressed flags and axis values that other code polls. Start creates every HUD element through
 * InitGuiElement, which loads a prefab chosen by element type and stamps the shared Scale onto its
 * parameters. Update then runs each frame: it refreshes the back-camera state, samples fire, menu
 * and IRCM input from touch buttons, the SixtyBeat pad or desktop keys and axes, cycles the camera
 * view on an edge-triggered press, and animates the warning images and the health label. Public
 * setters such as BulletsCount, Health and the Show methods push game state into the elements
 * between frames. Other code reaches all of this through the static Instance, which exists only
 * between Awake and OnDestroy.
 */
using System;
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.GUI.Elements;
using Irrelevant.Assets.Scripts.World.Players;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;
using Font = Assets.Scripts.Utils.GameFont;

public class GuiManager : UnityBehaviour
{
    #region Event functions

    /// <summary>
    /// Publishes the singleton as early as possible, so any Start that runs after this Awake can
    /// already find the HUD.
    /// </summary>
    protected override void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Clears the singleton so that static helpers such as InitializeCameraView stop touching a
    /// destroyed manager.
    /// </summary>
    protected void OnDestroy()
    {
        Instance = null;
    }

    /// <summary>
    /// Builds the whole HUD once, and the order of steps matters. Scale and buttonPausePosition
    /// must be set before any Init call, because InitGuiElement copies Scale into each element and
    /// the menu, camera and calibrate buttons place themselves from buttonPausePosition.
    /// </summary>
    protected override void Start()
    {
        // All layout numbers are written for a 640-pixel-high screen and multiplied by this
        // factor. For example, a 1280-pixel-high screen gives Scale 2, so an offset of -48.5
        // becomes -97 pixels.
        Scale = Screen.height/640f;

        if (Version.IsMobileOs)
        {
            if (Version.IsIOs)
            {
                SixtyBeat.Set60BeatEnabled(true);
            }

            // Restores the last saved accelerometer rest vector, so tilt axes work without
            // recalibrating. Calibrate overwrites both this field and the profile copy.
            calibration = Profile.ProfileData.Calibration;

            // Moves the menu button and, through the formulas in InitButtonCamera and
            // InitButtonCalibrate, the camera and calibrate buttons. On mobile these come to -252,
            // -160 and -64; on desktop only the menu button exists, at 64.
            buttonPausePosition = -252f;

            // The on-screen joystick exists only on mobile, so joy stays null on desktop.
            // GetAxisX, GetAxisY and GetAxisZ read joy on their joystick paths.
            joy = InstantiateComponent<Joystick>(JoystickPrefab);

            InitButtonCamera();
            InitButtonCalibrate();
        }
        else
        {
            buttonPausePosition = 64f;
        }

        InitButtonFireBullet();
        InitButtonFireRocket();
        InitButtonAutoAimingRocket();
        InitButtonMenu();
        InitButtonFacebook();
        
        InitLabelHealth();
        InitLabelTimer();

        InitLabelRing();
        InitLabelShar();
        InitLabelLives();

        InitImageCrossHair();
        InitImageRocketAlarm();
        InitImageMaxHeight();
        InitImageParktronic();

        // These helpers are readonly field instances created with the object. They only need Scale
        // here; unlike autoAim, messages and bulletHoles, they are never replaced.
        playersRating.Init(Scale);
        deathmatchRating.Init(Scale);
        saveStatistics.Init(Scale);

        autoAim = new GuiAutoAim(Scale);
        missionObjectHealth.Init(Scale);

        messages = new GuiMessages(Scale, true);

        bulletHoles = new GuiBulletHoles(Scale);

        slideAnalyser.Enabled = true;

        string[] joysticks = Input.GetJoystickNames();
        // A controller counts as connected only if at least one name is reported and the first
        // name is not empty. An empty array, or an array whose first entry is "", leaves
        // IsJoystickConnected false.
        JoystickAxis.IsJoystickConnected = !(joysticks.Length == 0 || string.IsNullOrEmpty(joysticks[0]));

        // Must run after bulletHoles has been created a few lines above, since InitHoles calls
        // straight into it.
        InitHoles();
    }

    /// <summary>
    /// Creates the max-height warning fully transparent (alpha 0). It stays invisible until
    /// ShowMaxHeight or the heightAnimation pulse in Update gives it alpha.
    /// </summary>
    private void InitImageMaxHeight()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui max height",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0f),
            Position = new Vector2(-195f, -200f),
            Align = Vector2.one,
        },
            element: out imageMaxHeight);
    }

    /// <summary>
    /// Runs once per frame. SixtyBeat.Update comes first so the pad state read below is current for
    /// this frame. The back-camera check comes before the fire flags because every fire flag is
    /// forced false while IsBackCamera is true.
    /// </summary>
    protected override void Update()
    {
        SixtyBeat.Update();

        // CheckBackCamera is a state machine that returns the held state. The body runs only on a
        // change, so InitializeCameraView swaps the helicopter model parts once per transition,
        // not every frame.
        if (IsBackCamera != CheckBackCamera())
        {
            IsBackCamera = !IsBackCamera;
            InitializeCameraView();
        }

        if (Version.IsMobileOs)
        {
            // When the SixtyBeat pad is active it fully replaces the on-screen fire buttons. Its
            // L1, R1 and button1 values map to bullet, rocket and auto-aiming rocket. Every fire
            // flag also requires calibration and a forward camera.
            if (SixtyBeat.IsActive)
            {
                IsFireBulletPressed = !IsBackCamera && IsCalibrated && SixtyBeat.State.buttonL1 > 0;
                IsFireRocketPressed = !IsBackCamera && IsCalibrated && SixtyBeat.State.buttonR1 > 0;
                IsFireAutoAimingRocketPressed = !IsBackCamera && IsCalibrated && SixtyBeat.State.button1 > 0;
            }
            else
            {
                IsFireBulletPressed = !IsBackCamera && IsCalibrated && buttonFireBullet.IsPressed;
                IsFireRocketPressed = !IsBackCamera && IsCalibrated && buttonFireRocket.IsPressed;
                IsFireAutoAimingRocketPressed = !IsBackCamera && IsCalibrated && buttonFireAutoAimingRocket.IsPressed;
            }

            // The rocket alarm image doubles as a touch button, so tapping the flashing warning
            // reports an IRCM press. This is the only mobile route to IsFireIRCMPressed.
            IsFireIRCMPressed = imageButtonRocketAlarm.IsPressed;

            IsPauseMenuPressed = buttonMenu.IsPressed;

            // Calibration happens on every frame the button reads pressed. Holding it keeps
            // re-sampling the rest vector until release.
            if (buttonCalibrate.IsPressed)
            {
                Calibrate();
            }

            if (Version.IsIOs && buttonFacebook != null)
            {
                buttonFacebook.Update();
                IsFacebookPressed = buttonFacebook.IsFacebookPressed;
            }

            slideAnalyser.Update();
        }
        else
        {
            // On desktop each weapon fires if either the named input-manager axis or the mapped
            // game-controller axis is above zero. The same joystickAxisValue variable is reused
            // for all three weapons.
            var joystickAxisValue = JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.FireBullet);
            IsFireBulletPressed = !IsBackCamera && IsCalibrated && (Input.GetAxis("Bullet") > 0 || joystickAxisValue > 0);

            joystickAxisValue = JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.FireRocket);
            IsFireRocketPressed = !IsBackCamera && IsCalibrated && (Input.GetAxis("Rocket") > 0 || joystickAxisValue > 0);

            joystickAxisValue = JoystickAxis.GetJoystickValue(JoystickAxis.ControlAxises.FireAutoRocket);
            IsFireAutoAimingRocketPressed = !IsBackCamera && IsCalibrated && (Input.GetAxis("AutoRocket") > 0 || joystickAxisValue > 0);

            IsPauseMenuPressed = buttonMenu.IsPressed;

            IsFireIRCMPressed = Input.GetKey(KeyCode.X);
        }

        if (Version.IsAndroid)
        {
            IsPauseMenuPressed = buttonMenu.IsPressed;
        }

        // Everything in this block is skipped while paused or before GameContent exists. That
        // freezes camera cycling, messages, holes and all the warning and health animations in
        // their current state.
        if (GameContent.Instance != null && !GameContent.Instance.IsPaused)
        {
            // The C key works alongside the mobile camera button. buttonCamera is null on desktop,
            // hence the null check.
            if ((buttonCamera != null && buttonCamera.IsPressed) || Input.GetKey(KeyCode.C))
            {
                // isCameraRelease makes this edge-triggered: one view change per press, however
                // many frames the button is held. It goes back to true only on a frame with
                // neither button nor key pressed.
                if (isCameraRelease)
                {
                    // Cycles ThirdPerson, then FrontView, then InCockpit, then back. Setting
                    // CameraView writes straight into the saved profile, so the choice persists.
                    // Any other enum value is left unchanged, but InitializeCameraView and
                    // OnCamera still run.
                    switch (CameraView)
                    {
                        case CameraState.ThirdPerson:
                            CameraView = CameraState.FrontView;
                            break;
                        case CameraState.FrontView:
                            CameraView = CameraState.InCockpit;
                            break;
                        case CameraState.InCockpit:
                            CameraView = CameraState.ThirdPerson;
                            break;
                    }

                    InitializeCameraView();

                    isCameraRelease = false;
                    if (OnCamera != null)
                    {
                        OnCamera(this, new EventArgs());
                    }
                }
            }
            else
            {
                isCameraRelease = true;
            }

            playersRating.UpdateEnemyIndicatorsPosition();
            playersRating.UpdateRadarPosition();

            missionObjectHealth.UpdateHealthPosition();

            messages.Update(Time.deltaTime);

            bulletHoles.Update(Time.deltaTime);

            // The alarm flashes at 15 radians per second. alpha = a*0.5*cos(15t)+0.25, so at the
            // starting a=0.5 it swings between 0 and 0.5. Then a decays exponentially toward 0.2
            // at rate 1.5 per second and settles at 0.2, where alpha swings between 0.15 and 0.35
            // until ShowRocketAlarm(false) zeroes a.
            if (rocketAlarmAnimation > 0)
            {
                float alpha = rocketAlarmAnimation*0.5f*Mathf.Cos(Time.time*15) + 0.25f;
                imageButtonRocketAlarm.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, alpha));
                if (rocketAlarmAnimation - 0.2f > 0.001f)
                {
                    rocketAlarmAnimation -= (rocketAlarmAnimation - 0.2f)*1.5f*Time.deltaTime;
                }
            }

            // heightAnimation comes from SetMaxHeightDistance as a raw distance. For d=1, alpha
            // ranges 0 to 0.5. For values above 1, alpha goes negative for part of each cycle. At
            // d=0 the block is skipped and the last colour stays.
            if (heightAnimation > 0)
            {
                float alpha = heightAnimation*0.25f*Mathf.Cos(Time.time*15) + 0.25f;
                imageMaxHeight.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, alpha));
            }

            // Same pulse as the max-height warning, driven by the value passed to
            // SetParktronicDistance.
            if (parktronicAnimation > 0)
            {
                float alpha = parktronicAnimation*0.25f*Mathf.Cos(Time.time*15) + 0.25f;
                imageParktronic.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, alpha));
            }

            // While HealthAnimation is positive, other=0 turns the icon pure red and its alpha
            // runs 0 to 1 with cos(10t). Otherwise the icon is grey at full alpha and the text is
            // grey at 0.4. This colour is rewritten every unpaused frame, so colours set elsewhere
            // on labelHealth do not last.
            if (labelHealth != null)
            {
                float alpha = 1f;
                float other = 0.5f;
                if (HealthAnimation > 0.0f)
                {
                    alpha = 1f - 0.5f*(Mathf.Cos(Time.time*10) + 1f);
                    other = 0.0f;
                }
                labelHealth.SetTextureColor(new Color(1 - other, other, other, alpha));
                labelHealth.SetLabelColor(new Color(0.5f, other, other, 0.4f));
            }
        }

        // The target marker's child object is shown only while a GuiTarget is assigned through
        // SetGuiTarget. This runs even while paused.
        crossHairTargetTransformChildObject.active = crossHairTarget != null;
        if (crossHairTarget != null)
        {
            crossHairTarget.Update();
            if (crossHairTargetTransform != null && crossHairTargetTransformChildObject.active)
            {
                // Clamps the target marker to the full-screen rect captured in InitImageCrossHair.
                // That rect is not refreshed if the screen size changes later.
                crossHairTarget.MoveToBounds(ref crossHairTargetTransform, crosshairScreenSpaceRect);
            }
        }
    }

    #endregion

    /// <summary>
    /// Static so it can be called without a reference. It works through Instance and does nothing
    /// if either the local helicopter or the manager is missing. The back camera always shows the
    /// body and hides the cockpit, whatever CameraView is stored.
    /// </summary>
    private static void InitializeCameraView()
    {
        Helicopter helicopter = PlayerFactory.GetMineHelicopter();

        if (helicopter != null && Instance != null)
        {
            if (Instance.IsBackCamera)
            {
                helicopter.Model.ShowHelicopterBody(true);
                helicopter.Model.ShowHelicopterCockpit(false);
            }
            else
            {
                switch (Instance.CameraView)
                {
                    case CameraState.FrontView:
                        helicopter.Model.ShowHelicopterBody(false);
                        helicopter.Model.ShowHelicopterCockpit(false);
                        break;
                    case CameraState.InCockpit:
                        helicopter.Model.ShowHelicopterBody(false);
                        helicopter.Model.ShowHelicopterCockpit(true);
                        break;
                    case CameraState.ThirdPerson:
                        helicopter.Model.ShowHelicopterBody(true);
                        helicopter.Model.ShowHelicopterCockpit(false);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Starts from the current IsBackCamera, so on mobile the result holds steady unless the touch
    /// logic below changes it.
    /// </summary>
    private bool CheckBackCamera()
    {
        bool result = IsBackCamera;
        if (!Version.IsMobileOs)
        {
            // On desktop the back view lasts exactly as long as Q is held.
            result = Input.GetKey(KeyCode.Q);
        }
        else if (Version.IsMobileOs)
        {
            // Mobile uses a hold gesture. A touch must begin in the bottom quarter of the screen,
            // within one eighth of the screen width from the centre line. For a 1920x1080 screen
            // that means y below 270 and x between 720 and 1200. The same finger must then stay in
            // that box for more than 0.3 s.
            if (Input.touchCount >= 1)
            {
                bool stay = false;

                // Before the gesture has started, only a touch in its Began phase inside the box
                // is accepted, and its fingerId is remembered. A finger that slides into the box
                // later does not count.
                if (!isBeginBackView)
                {
                    foreach (var touch in Input.touches)
                    {
                        if (touch.phase == TouchPhase.Began)
                        {
                            if (touch.position.y < Screen.height*0.25f)
                            {
                                if (Math.Abs(touch.position.x - Screen.width*0.5f) < Screen.width*0.125f)
                                {
                                    backViewFinger = touch.fingerId;
                                    isBeginBackView = true;
                                    stay = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Once started, only the remembered finger is tracked. Leaving the box, or
                    // lifting that finger, falls to the reset branch below.
                    foreach (var touch in Input.touches)
                    {
                        if (touch.fingerId == backViewFinger)
                        {
                            if (touch.position.y < Screen.height*0.25f)
                            {
                                if (Math.Abs(touch.position.x - Screen.width*0.5f) < Screen.width*0.125f)
                                {
                                    stay = true;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (stay)
                {
                    backCameraTimer += Time.deltaTime;
                }
                else
                {
                    // Any break in the gesture turns the view off at once and resets the timer, so
                    // the next attempt needs a fresh 0.3 s hold.
                    result = false;
                    isBeginBackView = false;
                    backCameraTimer = 0;
                }
            }
            else
            {
                result = false;
                isBeginBackView = false;
                backCameraTimer = 0;
            }

            // Even on the frame the gesture starts, result keeps its previous value until the
            // accumulated hold passes 0.3 s.
            if (backCameraTimer > 0.3f)
            {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// Mobile and desktop use different textures and layouts. Only the mobile variant gets a second
    /// gradient texture; the count text is dark on mobile and white on desktop.
    /// </summary>
    private void InitButtonAutoAimingRocket()
    {
        if (Version.IsMobileOs)
        {
            InitGuiElement(initParameters: new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui rocket v2 unsel",
                Position = new Vector2(-57.5f, 78.5f),
                Align = new Vector2(1, 0),
                FontPath = Font.Gost36,
                TextAnchor = TextAnchor.MiddleCenter,
                TextPosition = new Vector2(-57.5f, 56),
                TextColor = new Color(0.2f, 0.2f, 0.2f, 0.8f),
                SecondTexturePath = "Textures/button_gradient1",
            },
                element: out buttonFireAutoAimingRocket);
        }
        else
        {
            InitGuiElement(initParameters: new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui web a rocket",
                Position = new Vector2(-57.5f, 70f),
                Align = new Vector2(1, 0),
                FontPath = Font.Gost36,
                TextAnchor = TextAnchor.MiddleCenter,
                TextPosition = new Vector2(-57.5f, 40),
                TextColor = new Color(1f, 1f, 1f, 0.7f),
            },
                element: out buttonFireAutoAimingRocket);
        }
    }

    public void UpdateMissionObjectHealth(MissionObject missionObject, string text)
    {
        missionObjectHealth.UpdateHealth(missionObject, text);
    }

    public void UpdateRatingTable(List<KeyValuePair<int, RatingRecord>> players)
    {
        playersRating.UpdateRatingTable(players);
    }

    /// <summary>
    /// Victim games use a separate indicator method; every other game type goes to the default one.
    /// </summary>
    public void UpdateEnemyIndicators(List<Helicopter> players)
    {
        switch (Options.GameType)
        {
            default:
                playersRating.UpdateEnemyIndicators(players);
                break;
            case GameType.Victim:
                playersRating.UpdateEnemyIndicatorsVictim(players);
                break;
        }
    }

    public void UpdateRadar(List<Helicopter> players)
    {
        playersRating.UpdateRadar(players);
    }

    public void UpdateAutoAimPosition(Helicopter target, float timer, bool isTaken)
    {
        autoAim.UpdateAutoAimPosition(target, timer, isTaken);
    }

    public void SetShowTeamColors(bool isShow)
    {
        playersRating.IsShowTeams = isShow;
    }

    public void ShowLearningMessage(LearningMessageType type)
    {
        learningMessages.ShowMessage(type);
    }

    /// <summary>
    /// Uses GuiTextManager.DefaultColor and a 5-second lifetime unless a timer is passed.
    /// </summary>
    public void AddMessage(string message, float timer = 5)
    {
        AddMessage(message, GuiTextManager.DefaultColor, timer);
    }

    /// <summary>
    /// Does nothing before Start has created messages, so calls made that early are silently
    /// dropped.
    /// </summary>
    public void AddMessage(string message, Color color, float timer = 5)
    {
        if (messages != null)
        {
            messages.AddMessage(message, timer, color);
        }
    }

    /// <summary>
    /// Adds nothing when hit effects are turned off in Options, or before Start has created
    /// bulletHoles.
    /// </summary>
    public void AddBulletHole(ProjectileType projectileType)
    {
        if (bulletHoles != null && Options.UseHitEffects)
        {
            bulletHoles.AddHole(projectileType, 10);
        }
    }

    public void ClearAllHoles()
    {
        bulletHoles.ClearHoles();
    }

    /// <summary>
    /// Loads the crosshair prefab, parents it to the main camera at a fixed local offset 13 units
    /// ahead, and caches its child transforms and materials by name for the per-frame update
    /// methods. The alt-tape parts are optional, so those fields stay null when the prefab lacks
    /// them.
    /// </summary>
    private void InitImageCrossHair()
    {
        crossHairTransform =
            ((GameObject) Instantiate(Resources.Load("Prefabs/ggui pricel"))).transform;
        crossHairTransform.parent = Camera.mainCamera.transform;
        crossHairTransform.localPosition = new Vector3(-0.06f, 0.1f, 13);
        crossHairTransform.localRotation = Quaternion.identity;

        crossHairHeightTransform = crossHairTransform.FindChild("cursor h");
        crossHairSpeedTransform = crossHairTransform.FindChild("cursor s");

        crossHairTargetTransform = crossHairTransform.FindChild("cursor t");
        // The target marker's first child is what gets toggled by Update and CrossHairVisibility.
        // The parent transform stays active so MoveToBounds can keep positioning it.
        crossHairTargetTransformChildObject = crossHairTargetTransform.GetChild(0).gameObject;

        crossHairLockedRenderer = crossHairTransform.FindChild("locked").renderer;

        // Reading .material yields an instance for this renderer, so the SetFloat calls change
        // only this crosshair.
        crossHairEnergyMaterial = crossHairTransform.FindChild("energy")
            .GetComponent<MeshRenderer>().material;

        crosshairScreenSpaceRect = new Rect(0, 0, Screen.width, Screen.height);

        crosshairAltTrans = crossHairTransform.FindChild("bg_alt");
        if (crosshairAltTrans != null)
        {
            crossHairAltMaterial = crosshairAltTrans.GetComponent<MeshRenderer>().material;

            var trans = crossHairTransform.FindChild("bg_static");
            if (trans != null)
            {
                // Slots 1 and 2 of the static background's shared materials hold the height and
                // speed digit readouts. Because they are shared materials, digit changes reach
                // every renderer that uses them.
                crossHairAltMaterialHeight = trans.GetComponent<MeshRenderer>().sharedMaterials[1];
                crossHairAltMaterialSpeed = trans.GetComponent<MeshRenderer>().sharedMaterials[2];
            }
        }
    }

    /// <summary>
    /// A value above 0.99 is sent as 0. So a full bar (for example 1.0) shows as empty, while 0.5
    /// shows as half.
    /// </summary>
    public void UpdateEnergyIndicator(float energy)
    {
        if (crossHairEnergyMaterial != null)
        {
            if (energy > 0.99f)
            {
                energy = 0f;
            }

            crossHairEnergyMaterial.SetFloat("_Factor", energy);
        }
    }

    public void UpdateCrossHairTargetLocked(bool isLocked)
    {
        crossHairLockedRenderer.enabled = isLocked;
    }

    /// <summary>
    /// height and speed drive the needle angles linearly. Height 0 gives 40 degrees and height 1
    /// gives -40; speed 0 gives 140 and speed 1 gives 220. So each needle sweeps 80 degrees over
    /// the 0 to 1 range.
    /// </summary>
    public void UpdateCrossHairIndicators(float speed, float height, float absHeight, float absSpeed)
    {
        if (crossHairTransform != null && crossHairSpeedTransform != null)
        {
            float rotation;
            rotation = 40 - 80*height;
            crossHairHeightTransform.localRotation = Quaternion.Euler(0f, 0f, rotation);

            rotation = 140 + 80*speed;
            crossHairSpeedTransform.localRotation = Quaternion.Euler(0f, 0f, rotation);

            if (crosshairAltTrans != null)
            {
                // Rotates the alt tape by minus its current world roll, so it stays level while
                // the camera banks.
                crosshairAltTrans.Rotate(Vector3.forward, -crosshairAltTrans.rotation.eulerAngles.z);

                // Scrolls the tape texture vertically at ten times the height value. Wrapping
                // comes from the texture's repeat setting.
                crossHairAltMaterial.SetTextureOffset("_MainTex", new Vector2(1f, height*10));

                int[] numbs = new[] {0, 0, 0, 0};
                // Splits the integer part into base-10 digits, least significant first. For
                // absHeight 347.8, x=347 gives numbs {7,4,3,0}, so _1st shows 7, _2nd 4, _3rd 3
                // and _4th 0. Zero leaves all four digits at 0.
                int x = (int) absHeight, i = 0;
                if (crossHairAltMaterialHeight != null)
                {
                    for (; x != 0; x = x/10)
                    {
                        numbs[i++] = x%10;
                    }

                    crossHairAltMaterialHeight.SetFloat("_1st", numbs[0]);
                    crossHairAltMaterialHeight.SetFloat("_2nd", numbs[1]);
                    crossHairAltMaterialHeight.SetFloat("_3rd", numbs[2]);
                    crossHairAltMaterialHeight.SetFloat("_4th", numbs[3]);
                }

                if (crossHairAltMaterialSpeed != null)
                {
                    x = (int) absSpeed;
                    i = 0;
                    // Only the first three slots are cleared before reuse, because the speed
                    // readout uses three digits. For absSpeed 85, numbs becomes {5,8,0,...}.
                    numbs[0] = numbs[1] = numbs[2] = 0;
                    for (; x != 0; x = x/10)
                    {
                        numbs[i++] = x%10;
                    }
                    crossHairAltMaterialSpeed.SetFloat("_1st", numbs[0]);
                    crossHairAltMaterialSpeed.SetFloat("_2nd", numbs[1]);
                    crossHairAltMaterialSpeed.SetFloat("_3rd", numbs[2]);
                }
            }
        }
    }

    /// <summary>
    /// Reads the static imageRocketAlarmPos at creation time, so changing it after Start does not
    /// move the image.
    /// </summary>
    private void InitImageRocketAlarm()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui alarm",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0f),
            Position = imageRocketAlarmPos,
            Align = Vector2.one,
        },
            element: out imageButtonRocketAlarm);
    }

    private void InitImageParktronic()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui parktronic",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0f),
            Position = imageParktronicPos,
            Align = Vector2.one,
        },
            element: out imageParktronic);
    }

    /// <summary>
    /// Public mutable layout offsets, taken only when the images are created in Start.
    /// </summary>
    public static Vector2 imageRocketAlarmPos = new Vector2(-85f, -295f);
    public static Vector2 imageParktronicPos = new Vector2(-200f, -140f);

    private void InitButtonFireBullet()
    {
        if (Version.IsMobileOs)
        {
            InitGuiElement(initParameters: new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui gun",
                Position = new Vector2(-192.5f, 80.5f),
                Align = new Vector2(1, 0),
                FontPath = Font.Gost36,
                TextAnchor = TextAnchor.MiddleCenter,
                TextPosition = new Vector2(-192.5f, 52),
                TextColor = new Color(0.2f, 0.2f, 0.2f, 0.8f),
                SecondTexturePath = "Textures/button_gradient2",
            },
                element: out buttonFireBullet);
        }
        else
        {
            InitGuiElement(initParameters: new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui web gun",
                Position = new Vector2(-57.5f, 190f),
                Align = new Vector2(1, 0),
                FontPath = Font.Gost36,
                TextAnchor = TextAnchor.MiddleCenter,
                TextPosition = new Vector2(-57.5f, 160),
                TextColor = new Color(1f, 1f, 1f, 0.7f),
            },
                element: out buttonFireBullet);
        }
    }

    /// <summary>
    /// Depends on buttonPausePosition having been set in Start before this call.
    /// </summary>
    private void InitButtonMenu()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui menu",
            Position = new Vector2(buttonPausePosition, -48.5f),
            Align = Vector2.one,
        },
            element: out buttonMenu);
    }

    private void InitButtonFacebook()
    {
        buttonFacebook = new GuiFacebookButton();
        buttonFacebook.Init();
    }

    /// <summary>
    /// Placed 412 units left of the mirrored menu offset. With the mobile value -252 it sits at
    /// -160.
    /// </summary>
    private void InitButtonCamera()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui camera",
            Position = new Vector2(-412f - buttonPausePosition, -48.5f),
            Align = Vector2.one,
        },
            element: out buttonCamera);
    }

    /// <summary>
    /// With buttonPausePosition at -252 this sits at -64, between the camera and menu buttons.
    /// </summary>
    private void InitButtonCalibrate()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui accelerometer",
            Position = new Vector2(-316f - buttonPausePosition, -48.5f),
            Align = Vector2.one,
        },
            element: out buttonCalibrate);
    }

    private void InitButtonFireRocket()
    {
        if (Version.IsMobileOs)
        {
            InitGuiElement(initParameters: new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui rocket v1 sel",
                Position = new Vector2(-82.5f, 210.5f),
                Align = new Vector2(1, 0),
                FontPath = Font.Gost36,
                TextAnchor = TextAnchor.MiddleCenter,
                TextPosition = new Vector2(-82.5f, 185),
                TextColor = new Color(0.2f, 0.2f, 0.2f, 0.8f),
                SecondTexturePath = "Textures/button_gradient2",
            },
                element: out buttonFireRocket);
        }
        else
        {
            InitGuiElement(initParameters: new GuiElementInitParameters
            {
                TexturePath = "Textures/ggui web rocket",
                Position = new Vector2(-57.5f, 130f),
                Align = new Vector2(1, 0),
                FontPath = Font.Gost36,
                TextAnchor = TextAnchor.MiddleCenter,
                TextPosition = new Vector2(-57.5f, 100),
                TextColor = new Color(1f, 1f, 1f, 0.7f),
            },
                element: out buttonFireRocket);
        }
    }

    private void InitHoles()
    {
        bulletHoles.Init();
    }
    
    /// <summary>
    /// Chooses the prefab from the exact generic type. A subclass not listed here gets a null path,
    /// which is passed on unchanged.
    /// </summary>
    public void InitGuiElement<T>(out T element, GuiElementInitParameters initParameters) where T : GuiElementBase
    {
        string prefabResourcePath = null;

        if (typeof(T) == typeof(GuiButton))
        {
            prefabResourcePath = "GUI/Prefabs/GuiButtonPrefab";
        }
        else if (typeof(T) == typeof(GuiLabel))
        {
            prefabResourcePath = "GUI/Prefabs/GuiLabelPrefab";
        }
        else if (typeof(T) == typeof(GuiImage))
        {
            prefabResourcePath = "GUI/Prefabs/GuiImagePrefab";
        }
        else if (typeof(T) == typeof(GuiButtonLabel))
        {
            prefabResourcePath = "GUI/Prefabs/GuiButtonLabelPrefab";
        }
        else if (typeof(T) == typeof(GuiSlider))
        {
            prefabResourcePath = "GUI/Prefabs/GuiSliderPrefab";
        }

        InitGuiElement(out element, initParameters, prefabResourcePath);
    }

    /// <summary>
    /// Overwrites any Scale in the parameters with the manager's current Scale, so layout values
    /// stay in 640-high units. Init runs only after the component has been instantiated.
    /// </summary>
    public void InitGuiElement<T>(out T element, GuiElementInitParameters initParameters, string prefabPath) where T : GuiElementBase
    {
        initParameters.Scale = Scale;
        element = InstantiateComponent<T>(Resources.Load(prefabPath));
        element.Init(initParameters);
    }

    /// <summary>
    /// Also called again by HideShowElementsParts when labels are shown after labelHealth was
    /// destroyed.
    /// </summary>
    private void InitLabelHealth()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui health",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0.5f),
            Position = new Vector2(28, -28),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost36,
            TextAnchor = TextAnchor.MiddleCenter,
            TextPosition = new Vector2(81, -28),
            TextColor = new Color(1f, 1f, 1f, 0.5f),
        },
            element: out labelHealth);
    }

    private void InitLabelTimer()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui timer",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0f),
            Position = new Vector2(28, -72),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost36,
            TextAnchor = TextAnchor.MiddleLeft,
            TextPosition = new Vector2(50, -74),
            TextColor = new Color(1f, 1f, 1f, 0f),
        },
            element: out labelTimer);
    }

    /// <summary>
    /// Formats whole seconds as MM:SS. For example 125 gives "02:05". Values of an hour (3600) or
    /// more are ignored and the label keeps its previous text.
    /// </summary>
    public void SetTimer(int time)
    {
        if (time < 60*60)
        {
            labelTimer.Text = string.Format("{0:D2}:{1:D2}", time/60, time%60);
        }
    }

    /// <summary>
    /// Hiding sets both colours to alpha 0 rather than toggling Visible, so the element stays
    /// active and can be brought back with colour alone.
    /// </summary>
    public void ShowTimer(bool isShow)
    {
        if (isShow)
        {
            labelTimer.SetLabelColor(new Color(0.5f, 0.5f, 0.5f, 0.4f));
            labelTimer.SetTextureColor(new Color(1f, 1f, 1f, 0.8f));
        }
        else
        {
            labelTimer.SetLabelColor(new Color(1f, 1f, 1f, 0));
            labelTimer.SetTextureColor(new Color(1f, 1f, 1f, 0));
        }
    }

    private void InitLabelRing()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui ring",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0f),
            Position = new Vector2(28, -112),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost24,
            TextAnchor = TextAnchor.MiddleLeft,
            TextPosition = new Vector2(50, -114),
            TextColor = new Color(1f, 1f, 1f, 0f),
        },
            element: out labelRing);
    }

    /// <summary>
    /// Uses the same position as the ring label, so the two are meant to be shown one at a time
    /// through ShowRing and ShowShar.
    /// </summary>
    private void InitLabelShar()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui shar",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0f),
            Position = new Vector2(28, -112),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost24,
            TextAnchor = TextAnchor.MiddleLeft,
            TextPosition = new Vector2(50, -114),
            TextColor = new Color(1f, 1f, 1f, 0f),
        },
            element: out labelShar);
    }

    public void SetRingText(string ringText)
    {
        labelRing.Text = ringText;
    }

    public void SetSharText(string sharText)
    {
        labelShar.Text = sharText;
    }

    public void ShowRing(bool isShow)
    {
        if (isShow)
        {
            labelRing.SetLabelColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
            labelRing.SetTextureColor(new Color(1f, 1f, 1f, 0.8f));
        }
        else
        {
            labelRing.SetLabelColor(new Color(1f, 1f, 1f, 0));
            labelRing.SetTextureColor(new Color(1f, 1f, 1f, 0));
        }
    }

    public void ShowShar(bool isShow)
    {
        if (isShow)
        {
            labelShar.SetLabelColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
            labelShar.SetTextureColor(new Color(1f, 1f, 1f, 0.8f));
        }
        else
        {
            labelShar.SetLabelColor(new Color(1f, 1f, 1f, 0));
            labelShar.SetTextureColor(new Color(1f, 1f, 1f, 0));
        }
    }

    /// <summary>
    /// Showing restarts the flash at strength 0.5, which Update then decays toward 0.2. Hiding
    /// clears the strength so the pulse stops.
    /// </summary>
    public void ShowRocketAlarm(bool isShow)
    {
        if (imageButtonRocketAlarm == null)
        {
            return;
        }

        if (isShow)
        {
            imageButtonRocketAlarm.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
            rocketAlarmAnimation = 0.5f;
        }
        else
        {
            imageButtonRocketAlarm.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0f));
            rocketAlarmAnimation = 0;
        }
    }

    /// <summary>
    /// Showing only sets a base colour. The pulsing comes from parktronicAnimation in Update
    /// whenever SetParktronicDistance has left it positive.
    /// </summary>
    public void ShowParktronic(bool isShow)
    {
        if (isShow)
        {
            imageParktronic.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
        }
        else
        {
            imageParktronic.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0f));
            parktronicAnimation = 0;
        }
    }

    public void ShowMaxHeight(bool isShow)
    {
        if (isShow)
        {
            imageMaxHeight.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
        }
        else
        {
            imageMaxHeight.SetTextureColor(new Color(0.5f, 0.5f, 0.5f, 0f));
            heightAnimation = 0;
        }
    }

    /// <summary>
    /// Stored unscaled as the pulse strength for the max-height image; any positive value keeps
    /// Update animating it.
    /// </summary>
    public void SetMaxHeightDistance(float distance)
    {
        heightAnimation = distance;
    }

    public void SetParktronicDistance(float distance)
    {
        parktronicAnimation = distance;
    }

    private void InitLabelLives()
    {
        InitGuiElement(initParameters: new GuiElementInitParameters
        {
            TexturePath = "Textures/ggui lives",
            TextuteColor = new Color(0.5f, 0.5f, 0.5f, 0f),
            Position = new Vector2(38, -72),
            Align = new Vector2(0, 1),
            FontPath = Font.Gost36,
            TextAnchor = TextAnchor.MiddleLeft,
            TextPosition = new Vector2(80, -72),
            TextColor = new Color(1f, 1f, 1f, 0f),
        },
            element: out labelLives);
    }

    public void SetLivesText(string livesText)
    {
        labelLives.Text = livesText;
    }

    /// <summary>
    /// secondLine moves the icon and text 50 units lower. Nothing here moves them back, so the
    /// lower position stays for the rest of this manager's life.
    /// </summary>
    public void ShowLives(bool isShow, bool secondLine = false)
    {
        if (secondLine)
        {
            labelLives.SetElementPosition(new Vector2(38, -122), new Vector2(0, 1), Scale);
            labelLives.SetLabelPosition(new Vector2(80, -122), new Vector2(0, 1), Scale);
        }

        if (isShow)
        {
            labelLives.SetLabelColor(new Color(0.5f, 0.5f, 0.5f, 0.5f));
            labelLives.SetTextureColor(new Color(1f, 1f, 1f, 0.8f));
        }
        else
        {
            labelLives.SetLabelColor(new Color(1f, 1f, 1f, 0));
            labelLives.SetTextureColor(new Color(1f, 1f, 1f, 0));
        }
    }

    /// <summary>
    /// Averages 1/smoothDeltaTime over about 0.3 s windows. On the frame a window closes it writes
    /// health plus the averaged rate into the health label, replacing the plain value set by
    /// Health.
    /// </summary>
    private void ShowFps()
    {
        if (labelHealth != null)
        {
            float fps = 0;

            fpsTimer += Time.deltaTime;

            if (fpsTimer > 0.3f)
            {
                fpsTimer = 0f;
                fps = (int)(fpses/fpsesCount);

                fpses = 0f;
                fpsesCount = 0;
            }
            else
            {
                fpsesCount++;
                fpses += 1f/Time.smoothDeltaTime;
            }

            if (fps > 0)
            {
                labelHealth.Text = Health + " " + fps;
            }
        }
    }

    public void HideDeathmatchRatings()
    {
        deathmatchRating.DisableRatings();
    }

    public void SetDeathmatchRatings(int selfRating, int enemyRating, bool isFrags = false)
    {
        deathmatchRating.SetRatings(selfRating, enemyRating, isFrags);
    }

    public void HideSaveStatistics()
    {
        saveStatistics.DisableSaveStatistics();
    }

    public void SetSaveStatistics(int inFire, int inHelicopter, int saved)
    {
        saveStatistics.SetSaveStatistics(inFire, inHelicopter, saved);
    }

    public void ShowSaveSlider(bool isShow)
    {
        saveStatistics.ShowSaveSlider(isShow);
    }

    public void SetSaveSlider(float slider)
    {
        saveStatistics.SetSaveSlider(slider);
    }

    /// <summary>
    /// Subscribes the handler to the analyser's event for the given direction. Exceptions are
    /// logged and swallowed, so a failed subscription does not stop the caller.
    /// </summary>
    public void AddSlideEvent(SlideDirection slideDirection, EventHandler handler)
    {
        try
        {
            switch (slideDirection)
            {
                case SlideDirection.Down:
                    slideAnalyser.SlideDown += handler;
                    break;
                case SlideDirection.Up:
                    slideAnalyser.SlideUp += handler;
                    break;
                case SlideDirection.Left:
                    slideAnalyser.SlideLeft += handler;
                    break;
                case SlideDirection.Right:
                    slideAnalyser.SlideRight += handler;
                    break;
            }
        }
        catch (Exception e)
        {
            Debug.Log("cannot \"AddSlideEvent()\": " + e.Message);
        }
    }

    /// <summary>
    /// Mirror of AddSlideEvent; the handler must match the direction it was added under to be
    /// removed.
    /// </summary>
    public void RemoveSlideEvent(SlideDirection slideDirection, EventHandler handler)
    {
        try
        {
            switch (slideDirection)
            {
                case SlideDirection.Down:
                    slideAnalyser.SlideDown -= handler;
                    break;
                case SlideDirection.Up:
                    slideAnalyser.SlideUp -= handler;
                    break;
                case SlideDirection.Left:
                    slideAnalyser.SlideLeft -= handler;
                    break;
                case SlideDirection.Right:
                    slideAnalyser.SlideRight -= handler;
                    break;
            }
        }
        catch (Exception e)
        {
            Debug.Log("cannot \"RemoveSlideEvent()\": " + e.Message);
        }
    }

    #region Events

    /// <summary>
    /// Raised from Calibrate before the new rest vector is stored, so handlers still see the old
    /// calibration field.
    /// </summary>
    public event EventHandler OnCalibrate;
    /// <summary>
    /// Raised once per camera-cycle press, after the new view has been applied to the helicopter
    /// model.
    /// </summary>
    public event EventHandler OnCamera;

    #endregion

    #region Consts

    private const float CrossHairRectWidth = 300f;
    private const float CrossHairRectHeight = 200f;

    #endregion

    #region Fields and Properties

    /// <summary>
    /// Screen height divided by 640, set once in Start.
    /// </summary>
    public float Scale { get; private set; }

    public static GuiManager Instance { get; private set; }

    /// <summary>
    /// Reads the shared flag on CommonGameObject, not local state. Until that object exists, this
    /// reports false, so fire flags stay false and axes return 0.
    /// </summary>
    private bool IsCalibrated
    {
        get
        {
            return CommonGameObject.Instance != null && CommonGameObject.Instance.IsCalibrated;
        }
    }

    [HideInInspector]
    public int Health
    {
        get
        {
            return health;
        }
        set
        {
            // The label is rewritten only when the value changes, so setting the same health every
            // frame costs nothing.
            if (health != value)
            {
                health = value;
                labelHealth.Text = Health.ToString();
            }
        }
    }

    [HideInInspector]
    public float HealthAnimation { get; set; }

    [HideInInspector]
    public int BulletsCount
    {
        get
        {
            return bulletsCount;
        }
        set
        {
            // cached is true only when the count crosses between zero-or-less and positive. For
            // example 1 to 0 or 0 to 5 gives true, while 5 to 4 gives false. So the off texture or
            // red tint changes only on those crossings.
            if (bulletsCount != value)
            {
                bool cached = value <= 0 && bulletsCount > 0 || value > 0 && bulletsCount <= 0;

                bulletsCount = value;

                if (Version.IsAndroid || Version.IsIOs)
                {
                    // The maximum is read lazily from the local helicopter the first time it is
                    // needed. If the helicopter is not ready yet, it stays -1 and is retried on
                    // the next change.
                    if (maxBulletsCount < 0)
                    {
                        Helicopter helicopter = PlayerFactory.GetMineHelicopter();
                        if (helicopter != null && helicopter.HelicopterInfo != null)
                            maxBulletsCount = helicopter.HelicopterInfo.MaxBulletsCount.Value;
                    }

                    buttonFireBullet.SetCount(bulletsCount, maxBulletsCount);
                }
                else
                {
                    buttonFireBullet.Text = bulletsCount.ToString();
                }

                if (Version.IsMobileOs)
                {
                    if (cached)
                    {
                        buttonFireBullet.SetTexturePath(bulletsCount > 0 ? "Textures/ggui gun" : "Textures/ggui gun off");
                    }
                }
                else
                {
                    if (cached)
                    {
                        buttonFireBullet.SetTextureColor(bulletsCount > 0
                            ? new Color(1f, 1f, 1f, 0.5f)
                            : new Color(1f, 0f, 0f, 0.5f));
                    }
                }

            }
        }
    }

    [HideInInspector]
    public int RocketsCount
    {
        get
        {
            return rocketsCount;
        }
        set
        {
            if (rocketsCount != value)
            {
                // Same zero-crossing rule as BulletsCount, switching between the selected and off
                // rocket textures.
                bool cached = value <= 0 && rocketsCount > 0 || value > 0 && rocketsCount <= 0;

                rocketsCount = value;

                if (Version.IsAndroid || Version.IsIOs)
                {
                    if (maxRocketsCount < 0)
                    {
                        Helicopter helicopter = PlayerFactory.GetMineHelicopter();
                        if (helicopter != null && helicopter.HelicopterInfo != null)
                            maxRocketsCount =
                                PlayerFactory.GetMineHelicopter().HelicopterInfo.MaxRocketsCount.Value;
                    }

                    buttonFireRocket.SetCount(rocketsCount, maxRocketsCount);
                }
                else
                {
                    buttonFireRocket.Text = rocketsCount.ToString();
                }

                if (Version.IsMobileOs)
                {
                    if (cached)
                    {
                        buttonFireRocket.SetTexturePath(rocketsCount > 0 ? "Textures/ggui rocket v1 sel" : "Textures/ggui rocket off");
                    }
                }
                else
                {
                    if (cached)
                    {
                        buttonFireRocket.SetTextureColor(rocketsCount > 0
                            ? new Color(1f, 1f, 1f, 0.5f)
                            : new Color(1f, 0f, 0f, 0.5f));
                    }
                }
            }
        }
    }

    [HideInInspector]
    public int AutoAimingRocketsCount
    {
        get
        {
            return autoAimingRocketsCount;
        }
        set
        {
            if (autoAimingRocketsCount != value)
            {
                // Same zero-crossing rule as BulletsCount, switching between the auto-aiming
                // rocket textures.
                bool cached = value <= 0 && autoAimingRocketsCount > 0 || value > 0 && autoAimingRocketsCount <= 0;

                autoAimingRocketsCount = value;

                if (Version.IsAndroid || Version.IsIOs)
                {
                    if (maxAutoAimingRocketsCount < 0)
                    {
                        Helicopter helicopter = PlayerFactory.GetMineHelicopter();
                        if (helicopter != null && helicopter.HelicopterInfo != null)
                            maxAutoAimingRocketsCount =
                                PlayerFactory.GetMineHelicopter().HelicopterInfo.MaxAutoAimingRocketsCount.Value;
                    }

                    buttonFireAutoAimingRocket.SetCount(autoAimingRocketsCount, maxAutoAimingRocketsCount);
                }
                else
                {
                    buttonFireAutoAimingRocket.Text = autoAimingRocketsCount.ToString();
                }

                if (Version.IsMobileOs)
                {
                    if (cached)
                    {
                        buttonFireAutoAimingRocket.SetTexturePath(autoAimingRocketsCount > 0 ? "Textures/ggui rocket v2 unsel" : "Textures/ggui aa rocket off");
                    }
                }
                else
                {
                    if (cached)
                    {
                        buttonFireAutoAimingRocket.SetTextureColor(autoAimingRocketsCount > 0
                            ? new Color(1f, 1f, 1f, 0.5f)
                            : new Color(1f, 0f, 0f, 0.5f));
                    }
                }
            }
        }
    }

    /// <summary>
    /// All the pressed flags are recomputed in Update and hold the value from the most recent
    /// frame.
    /// </summary>
    [HideInInspector]
    public bool IsFireIRCMPressed { get; private set; }
    [HideInInspector]
    public bool IsFireBulletPressed { get; private set; }
    [HideInInspector]
    public bool IsFireRocketPressed { get; private set; }
    [HideInInspector]
    public bool IsFireAutoAimingRocketPressed { get; private set; }
    [HideInInspector]
    public bool IsPauseMenuPressed { get; private set; }
    [HideInInspector]
    public bool IsFacebookPressed { get; private set; }

    [HideInInspector]
    public CameraState CameraView
    {
        get
        {
            return Profile.ProfileData.CameraView;
        }
        private set
        {
            Profile.ProfileData.CameraView = value;
        }
    }

    /// <summary>
    /// Changed only in Update, when CheckBackCamera disagrees with the current value.
    /// </summary>
    [HideInInspector]
    public bool IsBackCamera { get; private set; }

    public bool CrossHairVisibility
    {
        get
        {
            return crossHairTransform.gameObject.active;
        }
        // Activating the whole crosshair tree would also activate the target marker child, so it
        // is reset afterwards to show only while a target is set.
        set
        {
            SetActiveWithAllChild(crossHairTransform, value);
            crossHairTargetTransformChildObject.active = crossHairTarget != null;
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Toggles one HUD group, chosen by number 0 to 4; other numbers do nothing. For group 0,
    /// labelHealth is destroyed on hide and rebuilt on show. The null check relies on Unity
    /// treating a destroyed object as null.
    /// </summary>
    public void HideShowElementsParts(bool show, int part)
    {
        switch (part)
        {
            case 0: // Labels
                ShowOrHideGuiElements(show, labelHealth, labelTimer, labelLives, labelRing, labelShar);
                if (show)
                {
                    if (labelHealth == null)
                    {
                        InitLabelHealth();
                    }
                }
                else if (labelHealth != null)
                {
                    Destroy(labelHealth);
                }
                break;
            case 1: // Joysticks
                if (joy != null)
                {
                    joy.Visible = show;
                }
                break;
            case 2: // Several gui
                ShowOrHideGuiElements(show, buttonCalibrate, buttonCamera, buttonMenu);
                playersRating.Visible = show;
                break;
            case 3: // Weapon
                ShowOrHideGuiElements(show, buttonFireBullet, buttonFireRocket, buttonFireAutoAimingRocket);
                break;
            case 4: // Crosshair
                CrossHairVisibility = show;
                break;
        }
    }

    /// <summary>
    /// Once ShowLearningGUIElements has been called, learningStage is non-negative. From then on
    /// this shows only that stage's elements, since no code here sets it back to -1.
    /// </summary>
    public void ShowGuiElements()
    {
        if (learningStage >= 0)
        {
            ShowLearningGUIElements(learningStage);
        }
        else
        {
            ShowOrHideGuiElements(true, labelHealth, buttonFireBullet, buttonFireRocket, buttonFireAutoAimingRocket,
                                  buttonMenu, buttonCamera, buttonCalibrate, labelTimer, labelLives, labelRing, labelShar,
                                  imageButtonRocketAlarm, imageMaxHeight, imageParktronic);
            playersRating.Visible = buttonFacebook.Visible =
                autoAim.Visible = deathmatchRating.Visible = saveStatistics.Visible = true;
            CrossHairVisibility = true;
            slideAnalyser.Enabled = true;

            if (joy != null)
            {
                joy.Visible = true;
            }
        }
    }

    /// <summary>
    /// Unlike ShowGuiElements, this ignores learningStage and hides everything, including turning
    /// off slide detection.
    /// </summary>
    public void HideGuiElements()
    {
        ShowOrHideGuiElements(false, labelHealth, buttonFireBullet, buttonFireRocket, buttonFireAutoAimingRocket,
                              buttonMenu, buttonCamera, buttonCalibrate, labelTimer, labelLives, labelRing, labelShar,
                              imageButtonRocketAlarm, imageMaxHeight, imageParktronic);
        if (playersRating != null)
        {
            playersRating.Visible = false;
        }
        if (autoAim != null)
        {
            autoAim.Visible = false;
        }
        if (buttonFacebook != null)
        {
            buttonFacebook.Visible = false;
        }
        saveStatistics.Visible = deathmatchRating.Visible = false;
        CrossHairVisibility = false;
        slideAnalyser.Enabled = false;

        if (joy != null)
        {
            joy.Visible = false;
        }
    }

    /// <summary>
    /// Destroys any previous target before replacing it, so only one exists at a time. Passing null
    /// clears it, and Update then hides the marker.
    /// </summary>
    public void SetGuiTarget(GuiTarget gt)
    {
        if (crossHairTarget != null)
        {
            crossHairTarget.Destroy();
        }

        crossHairTarget = gt;
    }

    private static void ShowOrHideGuiElements(bool isShow, params GuiElementBase[] elements)
    {
        foreach (var element in elements)
        {
            ShowOrHideGuiElement(element, isShow);
        }
    }

    private static void ShowOrHideGuiElement(GuiElementBase guiElement, bool isShow)
    {
        if (guiElement != null)
        {
            guiElement.Visible = isShow;
        }
    }

    /// <summary>
    /// Stages are cumulative. Stage 0 gives weapons, auto-aim and joystick. Stage 1 adds calibrate,
    /// stage 2 adds camera, stage 3 adds slides. Stage 5 adds the timer and rocket alarm, and 6 or
    /// more adds health. The stage is stored for later ShowGuiElements calls.
    /// </summary>
    public void ShowLearningGUIElements(int stage)
    {
        ShowOrHideGuiElements(true, buttonFireBullet, buttonFireRocket, buttonFireAutoAimingRocket);
        autoAim.Visible = true;

        learningStage = stage;

        if (joy != null)
        {
            joy.Visible = true;
        }
        if (stage > 0 && buttonCalibrate != null)
        {
            buttonCalibrate.Visible = true;
        }
        if (stage > 1)
        {
            ShowOrHideGuiElements(true, buttonCamera);
        }
        if (stage > 2)
        {
            slideAnalyser.Enabled = true;
        }
        if (stage > 3)
        {
            ShowOrHideGuiElements(true, buttonFireBullet, buttonFireRocket, buttonFireAutoAimingRocket);
            autoAim.Visible = true;
        }
        if (stage > 4)
        {
            labelTimer.Visible = true;
            imageButtonRocketAlarm.Visible = true;
        }
        if (stage > 5)
        {
            labelHealth.Visible = true;
            
        }
    
    }

    /// <summary>
    /// Returns 0 until calibrated. The pad's x1 is passed through as is, while the joystick value
    /// is halved.
    /// </summary>
    public float GetAxisX()
    {
        if (!IsCalibrated)
        {
            return 0;
        }

        if (SixtyBeat.IsActive)
        {
            return SixtyBeat.State.x1;
        }
        return joy.position.x*0.5f;
    }

    /// <summary>
    /// With ControlType 1 the vertical and depth axes trade sources: this returns the negated tilt
    /// value from GetAxisZ(false), while GetAxisZ returns the joystick value from here. The
    /// checkControlType=false argument stops the two from calling each other endlessly.
    /// </summary>
    public float GetAxisY(bool checkControlType = true)
    {
        if (checkControlType && (Options.ControlType == 1))
        {
            return -GetAxisZ(false);
        }

        if (!IsCalibrated)
        {
            return 0;
        }

        if (SixtyBeat.IsActive)
        {
            return SixtyBeat.State.y1;
        }
        if (!checkControlType || Options.ControlType == 0)
        {
            return joy.position.y*0.5f;
        }
        // This tilt path runs only when checkControlType is true and ControlType is neither 0 nor
        // 1. It uses the x offset from the rest vector, clamped to [-1, 1], with the sign flipped
        // by screen orientation.
        var ax = (Input.acceleration - calibration).x*Profile.ProfileData.AccelerometerHorizontalSensitivity;

        if (ax > 1) ax = 1;
        if (ax < -1) ax = -1;

        return -(Screen.orientation == ScreenOrientation.LandscapeRight ? ax : -ax);
    }

    public float GetAxisVerticalCamera()
    {
        return 0;
    }

    /// <summary>
    /// With ControlType 0, or when called from GetAxisY, this is the tilt path. With ControlType 1
    /// it returns GetAxisY(false), which is the halved joystick y.
    /// </summary>
    public float GetAxisZ(bool checkControlType = true)
    {
        if (checkControlType && (Options.ControlType == 1))
        {
            return GetAxisY(false);
        }

        if (!IsCalibrated)
        {
            return 0;
        }

        if (SixtyBeat.IsActive)
        {
            // The pad's second stick is scaled by the vertical sensitivity and halved.
            return SixtyBeat.State.y2*Profile.ProfileData.AccelerometerVerticalSensitivity*0.5f;
        }
        if (!checkControlType || Options.ControlType == 0)
        {
            float ax = 0;
            // Chooses which accelerometer component and sign to use from the saved rest vector.
            // Each test measures the L1 distance of (x, z) from one of (0,-1), (0,1) and (1,0);
            // anything else falls to the last branch. For example, a rest vector of (0.1, y, -0.9)
            // is 0.2 from (0,-1), so the first branch is used.
            if (Mathf.Abs(calibration.x) + Mathf.Abs(calibration.z + 1) <= 1)
            {
                ax = (Input.acceleration - calibration).x*Profile.ProfileData.AccelerometerHorizontalSensitivity;
            }
            else if (Mathf.Abs(calibration.x) + Mathf.Abs(calibration.z - 1) <= 1)
            {
                ax = (calibration - Input.acceleration).x*Profile.ProfileData.AccelerometerHorizontalSensitivity;
            }
            else if (Mathf.Abs(calibration.x - 1) + Mathf.Abs(calibration.z) <= 1)
            {
                ax = (Input.acceleration - calibration).z*Profile.ProfileData.AccelerometerHorizontalSensitivity;
            }
            else
            {
                ax = (calibration - Input.acceleration).z*Profile.ProfileData.AccelerometerHorizontalSensitivity;
            }

            // Clamped to [-1, 1], so a large sensitivity saturates rather than overshooting.
            if (ax > 1) ax = 1;
            if (ax < -1) ax = -1;

            return Screen.orientation == ScreenOrientation.LandscapeRight ? ax : -ax;
        }
        return joy.position.y*0.5f;
    }

    /// <summary>
    /// Uses the y offset from the rest vector, scaled by vertical sensitivity and clamped. The pad
    /// path instead scales by horizontal sensitivity times 0.15.
    /// </summary>
    public float GetAxisRotation()
    {
        if (!IsCalibrated)
        {
            return 0;
        }

        if (SixtyBeat.IsActive)
        {
            return SixtyBeat.State.x2*Profile.ProfileData.AccelerometerHorizontalSensitivity*0.15f;
        }
        var ax = (calibration - Input.acceleration).y*Profile.ProfileData.AccelerometerVerticalSensitivity;

        if (ax > 1) ax = 1;
        if (ax < -1) ax = -1;

        return Screen.orientation == ScreenOrientation.LandscapeRight ? ax : -ax;
    }

    /// <summary>
    /// Takes the current device acceleration as the new rest vector and saves it to the profile.
    /// Start reloads it from there on mobile, so calibration survives restarts.
    /// </summary>
    public void Calibrate()
    {
        // Assumes CommonGameObject.Instance exists.
        CommonGameObject.Instance.IsCalibrated = true;

        if (OnCalibrate != null)
        {
            OnCalibrate(this, new EventArgs());
        }

        calibration = Input.acceleration;
        Profile.ProfileData.Calibration = calibration;
    }

    #endregion

    #region Nested Type: SlideDirection

    public enum SlideDirection
    {
        Up,
        Down,
        Left,
        Right,
    }

    #endregion

    /// <summary>
    /// Horizontal offset of the menu button, also used to place the camera and calibrate buttons.
    /// Start overwrites it before any button is created.
    /// </summary>
    private float buttonPausePosition = -252f;

    /// <summary>
    /// Readonly and created with the component, so these helpers exist even before Start, unlike
    /// the fields assigned there.
    /// </summary>
    private readonly GuiPlayersRating playersRating = new GuiPlayersRating();
    private readonly GuiDeathmatchRatings deathmatchRating = new GuiDeathmatchRatings();
    private readonly GuiSaveStatistics saveStatistics = new GuiSaveStatistics();
    private readonly GuiLearningMessages learningMessages = new GuiLearningMessages();
    private readonly GuiMissionObjectHealth missionObjectHealth = new GuiMissionObjectHealth();
    private readonly GuiSlideAnalyser slideAnalyser = new GuiSlideAnalyser();

    // ReSharper disable InconsistentNaming
    private GuiButtonLabel buttonFireAutoAimingRocket;
    private GuiButtonLabel buttonFireBullet;
    private GuiButtonLabel buttonFireRocket;
    private GuiButton buttonMenu;
    private GuiFacebookButton buttonFacebook;
    private GuiButton buttonCamera;

    private GuiButton buttonCalibrate;

    private Transform crossHairTransform;
    private Transform crossHairHeightTransform;
    private Transform crossHairSpeedTransform;
    private Transform crossHairTargetTransform;
    private GameObject crossHairTargetTransformChildObject;
    private GuiTarget crossHairTarget;
    private Transform crosshairAltTrans;
    private Rect crosshairScreenSpaceRect;
    private Material crossHairEnergyMaterial;
    private Material crossHairAltMaterial;
    private Material crossHairAltMaterialHeight;
    private Material crossHairAltMaterialSpeed;


    private GuiAutoAim autoAim;

    private GuiMessages messages;

    private GuiBulletHoles bulletHoles;

    // ReSharper restore InconsistentNaming
    private float fpsTimer;

    private int health;

    /// <summary>
    /// -1 means the maximum has not yet been read from the local helicopter. The count setters fill
    /// it on first use.
    /// </summary>
    private int maxBulletsCount = -1;
    private int bulletsCount;

    private int maxRocketsCount = -1;
    private int rocketsCount;

    private int maxAutoAimingRocketsCount = -1;
    private int autoAimingRocketsCount;

    private GuiLabel labelHealth, labelTimer, labelLives;

    private GuiLabel labelRing,
                     labelShar;

    /// <summary>
    /// A button rather than an image, because Update reads its press as the mobile IRCM trigger.
    /// </summary>
    private GuiButton imageButtonRocketAlarm;

    private GuiImage imageParktronic;
    private GuiImage imageMaxHeight;

    /// <summary>
    /// Pulse strengths for the warning images. A value of 0 or less stops Update from animating
    /// them.
    /// </summary>
    private float rocketAlarmAnimation;
    private float parktronicAnimation;
    private float heightAnimation;

    private Joystick joy;
    public GameObject JoystickPrefab;

    /// <summary>
    /// Rest accelerometer vector that tilt axes are measured against, loaded from and saved to the
    /// profile.
    /// </summary>
    private Vector3 calibration;

    public GameObject GuiTestObj;

    /// <summary>
    /// Gesture state for CheckBackCamera: accumulated hold time, whether a qualifying touch has
    /// started, and which finger is being tracked.
    /// </summary>
    private float backCameraTimer;
    private bool isBeginBackView;
    private int backViewFinger;

    /// <summary>
    /// -1 means no learning stage is active. ShowLearningGUIElements sets it, after which
    /// ShowGuiElements shows only that stage's set.
    /// </summary>
    private int learningStage = -1;
    /// <summary>
    /// Running sum and sample count of instantaneous frame rates for the window averaged in
    /// ShowFps.
    /// </summary>
    private float fpses;
    private int fpsesCount;
    /// <summary>
    /// True while the camera input is released. Starts true so the first press cycles the view.
    /// </summary>
    private bool isCameraRelease = true;
    private Renderer crossHairLockedRenderer;
}
