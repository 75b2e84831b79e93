/*
 * Builds and drives the visuals of one helicopter. Construction reuses or instantiates the model
 * under the helicopter's transform, finds its named children (camera, body, rotors, muzzles,
 * cockpit), attaches muzzle and smoke effects, and applies the skin. Each frame, Update runs
 * crosshair targeting, rotor spin, camera placement and distance-based model detail, in that
 * order. Targeting writes CrossHairPoint, which the bullet and rocket start calculations aim at,
 * alternating muzzles through a caller-held flag. Body, rotor and cockpit visibility follow
 * Visible and the GUI camera view, and effect prefabs are cached in a static dictionary shared by
 * every instance.
 */
using System.Collections.Generic;

using Assets.Scripts.World.Players.PilotData.Skins;
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts
{
    public class HelicopterModel
    {
        /// <summary>
        /// Interval given to updateCrossHairTimer; the target scan in UpdageCrossHair runs only on
        /// frames where that timer's Tick returns true, and the timer is reset after each scan.
        /// </summary>
        private const float UpdateCrossHairInterval = 0.03f;
        /// <summary>
        /// Shared by every instance and keyed by resource path, so each effect prefab goes through
        /// Resources.Load once; whatever Load returned is cached, even when it is null.
        /// </summary>
        private static readonly Dictionary<string, Object> LoadedResources = new Dictionary<string, Object>();
        private readonly Helicopter helicopter;
        /// <summary>
        /// Drives the refresh of crossHairHelicopters; its interval of 1 makes the opponent list
        /// refetch far less often than the scan that reads it.
        /// </summary>
        private readonly Irrelevant.Assets.Scripts.Utils.ActionTimer updateCrossHairHeliTimer = new Irrelevant.Assets.Scripts.Utils.ActionTimer(1f);
        private readonly Irrelevant.Assets.Scripts.Utils.ActionTimer updateCrossHairTimer = new Irrelevant.Assets.Scripts.Utils.ActionTimer(UpdateCrossHairInterval);
        /// <summary>
        /// World point that both bullets and rockets aim at; UpdageCrossHair writes it through
        /// SetCrossHairPoint, and it stays at zero until the first scan sets it.
        /// </summary>
        public Vector3 CrossHairPoint;
        /// <summary>
        /// Body rotation captured once at load; RotateBody restarts from it on every call, so tilts
        /// replace each other instead of piling up.
        /// </summary>
        private Quaternion bodyLocalRotation;
        /// <summary>
        /// Spawn distance ahead of the muzzle for bullets, derived in LoadGuns from the left muzzle
        /// only and used for both sides.
        /// </summary>
        private float bulletDistanceToStart;
        private Transform bulletStartLeft;

        private Transform bulletStartRight;

        private Transform cameraObjectTransform;

        /// <summary>
        /// Shake strength: ShakeCamera sets it to 0.5, and CameraShakePosition decays it each frame
        /// until it drops below 0.001.
        /// </summary>
        private float cameraShakeAmp;

        /// <summary>
        /// Phase of the shake sine waves; it starts from a random value on each shake and grows
        /// with frame time.
        /// </summary>
        private float cameraShakeTimer;

        private Transform cameraTransform;

        /// <summary>
        /// Local rest position of the camera object, recorded when CameraObjectTransform is set;
        /// shake offsets are added to it and Respawn restores it.
        /// </summary>
        private Vector3 cameraPositionDefault = Vector3.zero;

        /// <summary>
        /// Added to the third-person camera position in UpdateCameraView only; the other views
        /// ignore it.
        /// </summary>
        public Vector3 CameraTransformOffset;

        /// <summary>
        /// Opponents cached between refreshes; it is null until the first refresh, and the scan
        /// checks for that before iterating.
        /// </summary>
        private IEnumerable<Helicopter> crossHairHelicopters;

        private Light directionalCockpitLight;

        private Transform directionalCockpitLightTransform;

        private EffFire effectBulletStartLeft;

        private EffFire effectBulletStartRight;

        private EffRocketStart effectRocketStartLeft;

        private EffRocketStart effectRocketStartRight;

        /// <summary>
        /// Anchor for the front-view camera position, and the reference point for the muzzle spawn
        /// distances.
        /// </summary>
        private Transform frontCamera;

        private Transform helicopterModelTransform;

        private Transform machineGun;

        private Transform mainRotor;

        private Transform mainRotor2;

        private Transform rocket;

        private float rocketDistanceToStart;

        private Transform rocketStartLeft;

        private Transform rocketStartRight;

        /// <summary>
        /// Accumulated rotor angle in degrees, advanced by 1550 per second in UpdateRotors and
        /// applied as an absolute angle.
        /// </summary>
        private float rotorRotation;

        private Transform tailRotor;

        /// <summary>
        /// Starts true, and the Visible setter acts only on changes, so the first effective call is
        /// a hide.
        /// </summary>
        private bool visible = true;

        /// <summary>
        /// Type, Skin and the owner are stored before LoadHelicopterModel because loading reads all
        /// three.
        /// </summary>
        public HelicopterModel(Helicopter helicopter, HelicopterModelType modelType, Skin modelSkin)
        {
            Type = modelType;
            Skin = modelSkin;
            this.helicopter = helicopter;
            LoadHelicopterModel();
        }

        public Transform Body { get; private set; }

        public Transform BodyFarest { get; private set; }

        public Transform BodyObject { get; private set; }

        public Renderer BodyRenderer { get; private set; }

        public List<Renderer> RotorRendererList { get; private set; }

        public Transform CameraObjectTransform
        {
            get
            {
                return cameraObjectTransform;
            }
            // The setter reads localPosition of the new value, so the model must contain a
            // cameraObject child or loading throws here.
            private set
            {
                cameraObjectTransform = value;
                cameraPositionDefault = cameraObjectTransform.localPosition;
            }
        }

        public Transform Cockpit {
            get;
            private set;
        }

        public Collider CockpitCollider {
            get;
            private set;
        }

        public Renderer CockpitRenderer {
            get;
            private set;
        }

        /// <summary>
        /// Lazily picks the first directional light that Light.GetLights returns for the given
        /// layer and caches it; if none is found the field stays null and the lookup repeats on the
        /// next access.
        /// </summary>
        public Light DirectionalCockpitLight
        {
            get
            {
                if (directionalCockpitLight == null)
                {
                    var lights =
                        Light.GetLights(LightType.Directional,
                                        13)
                             ;

                    // The loop exists only to take the first element, if there is one.
                    foreach (var light in lights)
                    {
                        directionalCockpitLight = light;
                        break;
                    }
                }

                return directionalCockpitLight;
            }
        }

        public Transform DirectionalCockpitLightTransform
        {
            get
            {
                // Cached after the first success; it stays null while no directional light exists.
                if (directionalCockpitLightTransform == null && DirectionalCockpitLight != null)
                {
                    directionalCockpitLightTransform = DirectionalCockpitLight.transform;
                }

                return directionalCockpitLightTransform;
            }
        }

        public ParticleSystem EffectDeathSmoke { get; private set; }

        public ModelQualityLevel QualityLevel { get; private set; }

        public Skin Skin { get; private set; }

        public HelicopterModelType Type { get; private set; }

        public bool Visible
        {
            get
            {
                return visible;
            }
            // The setter acts only on a change. The crosshair follows the value for the own
            // helicopter, and other helicopters toggle their body. For the own helicopter in
            // cockpit view the cockpit toggles, and in other views the body does, except that
            // front view keeps the body hidden even when set to true.
            set
            {
                if (visible != value)
                {
                    // Assigned before the Show calls, because those ignore show requests while
                    // Visible is false; setting true would otherwise be swallowed.
                    visible = value;
                    if (helicopter.IsMine)
                    {
                        GuiManager.Instance.CrossHairVisibility = value;
                    }

                    if (!helicopter.IsMine)
                    {
                        ShowHelicopterBody(value);
                    }

                    if (helicopter.IsMine && GuiManager.Instance != null &&
                        GuiManager.Instance.CameraView == CameraState.InCockpit)
                    {
                        ShowHelicopterCockpit(value);
                    }

                    if (helicopter.IsMine && GuiManager.Instance != null &&
                        GuiManager.Instance.CameraView != CameraState.InCockpit)
                    {
                        ShowHelicopterBody(value && GuiManager.Instance.CameraView != CameraState.FrontView);
                    }
                }
            }
        }

        /// <summary>
        /// Sets an absolute local rotation equal to the angle scaled per component by axis; for
        /// example, axis (0,1,0) with rotation 90 gives Euler(0,90,0). A null rotor is skipped,
        /// which covers models that lack a second main rotor or a tail rotor.
        /// </summary>
        public static void RotateHorizontal(Transform rotor, float rotation, Vector3 axis)
        {
            if (rotor != null)
            {
                rotor.localRotation = Quaternion.Euler(axis.x * rotation, axis.y * rotation, axis.z * rotation);
            }
        }

        /// <summary>
        /// Builds the same Euler rotation from angle times axis; UpdateRotors uses it for the tail
        /// rotor with the model's back-rotor axis.
        /// </summary>
        public static void RotateVertical(Transform rotor, float rotation, Vector3 axis)
        {
            if (rotor != null)
            {
                rotor.localRotation = Quaternion.Euler(axis.x * rotation, axis.y * rotation, axis.z * rotation);
            }
        }

        /// <summary>
        /// Passes the bullet muzzles, their flash effects and the bullet spawn distance; on return
        /// isLeft is flipped, so repeated calls with the same variable alternate sides.
        /// </summary>
        public void CalculateStartAndForwardForBullet(ref bool isLeft, out Vector3 startPos, out Vector3 forward)
        {
            CalculateStartAndForward(bulletStartLeft,
                                     bulletStartRight,
                                     effectBulletStartLeft,
                                     effectBulletStartRight,
                                     CrossHairPoint,
                                     bulletDistanceToStart,
                                     ref isLeft,
                                     out startPos,
                                     out forward
                );
        }

        /// <summary>
        /// The rocket effects are passed where EffFire is expected, so EffRocketStart must derive
        /// from EffFire for this to compile.
        /// </summary>
        public void CalculateStartAndForwardForRocket(ref bool isLeft, out Vector3 startPos, out Vector3 forward)
        {
            CalculateStartAndForward(rocketStartLeft,
                                     rocketStartRight,
                                     effectRocketStartLeft,
                                     effectRocketStartRight,
                                     CrossHairPoint,
                                     rocketDistanceToStart,
                                     ref isLeft,
                                     out startPos,
                                     out forward
                );
        }

        /// <summary>
        /// Hides through the Visible setter, so the crosshair, body and cockpit follow the same
        /// rules as any other hide.
        /// </summary>
        public void Pause()
        {
            Visible = false;
        }

        /// <summary>
        /// Clears shake and body tilt, returns the camera to its rest pose only for a local non-AI
        /// helicopter, hides the death effect, and then sets Visible true, which re-shows body or
        /// cockpit to match the camera view.
        /// </summary>
        public void Respawn()
        {
            cameraShakeAmp = 0f;
            BodyObject.localRotation = Quaternion.identity;
            if (helicopter.IsLocal && !helicopter.IsAi)
            {
                CameraObjectTransform.localPosition = cameraPositionDefault;
                CameraObjectTransform.localRotation = Quaternion.identity;
            }

            helicopter.HideDeathEffect(true);
            Visible = true;
        }

        /// <summary>
        /// Pitch comes from z, roll from -x and yaw from 10·y. When no respawn is pending, a
        /// further roll of -20·y banks into the turn; for example, y = 0.5 gives 5° of yaw and an
        /// extra -10° of roll.
        /// </summary>
        public void RotateBody(Vector3 bodyRotationCurrent, bool isNeedToRespawn)
        {
            BodyObject.localRotation = bodyLocalRotation;
            BodyObject.Rotate(Vector3.right, bodyRotationCurrent.z);
            BodyObject.Rotate(Vector3.forward, -bodyRotationCurrent.x);
            BodyObject.Rotate(Vector3.up, 10*bodyRotationCurrent.y);
            if (!isNeedToRespawn)
            {
                BodyObject.Rotate(Vector3.forward, -20*bodyRotationCurrent.y);
            }
        }

        /// <summary>
        /// The camera object's position is reset to the shake position and its rotation to identity
        /// on every call, then the view-specific rotations are applied. Back camera takes
        /// precedence over CameraView.
        /// </summary>
        public void RotateCamera(Vector3 cameraRotationCurrent, Vector3 cockpitRotationCurrent)
        {
            CameraObjectTransform.localPosition = CameraShakePosition();
            CameraObjectTransform.localRotation = Quaternion.identity;
            if (GuiManager.Instance.IsBackCamera)
            {
                CameraObjectTransform.Rotate(Vector3.right, cameraRotationCurrent.z);
                CameraObjectTransform.Rotate(Vector3.forward, -cameraRotationCurrent.x);
                CameraObjectTransform.Rotate(Vector3.up, 180f);
            }
            else if (GuiManager.Instance.CameraView == CameraState.FrontView)
            {
                CameraObjectTransform.Rotate(Vector3.right, cameraRotationCurrent.z);
                CameraObjectTransform.Rotate(Vector3.forward, -cameraRotationCurrent.x);
                CameraObjectTransform.Rotate(Vector3.up, 10*cameraRotationCurrent.y);
            }
            else if (GuiManager.Instance.CameraView == CameraState.ThirdPerson)
            {
                // Third person yaws opposite to the body's sign and adds a -20·y roll, then slides
                // the camera sideways with y. For example, y = 0.4 on desktop moves it 2.2 right
                // and 0.4 down.
                CameraObjectTransform.Rotate(Vector3.right, cameraRotationCurrent.z);
                CameraObjectTransform.Rotate(Vector3.forward, -cameraRotationCurrent.x);
                CameraObjectTransform.Rotate(Vector3.up, -10*cameraRotationCurrent.y);
                CameraObjectTransform.Rotate(Vector3.forward, -20*cameraRotationCurrent.y);
                if (Version.IsMobileOs)
                {
                    CameraObjectTransform.localPosition += Vector3.right*7.5f*cameraRotationCurrent.y;
                }
                else
                {
                    CameraObjectTransform.localPosition += Vector3.right*5.5f*cameraRotationCurrent.y;
                    CameraObjectTransform.localPosition += Vector3.down*1f*Mathf.Abs(cameraRotationCurrent.y);
                }
            }
            else if (GuiManager.Instance.CameraView == CameraState.InCockpit)
            {
                CameraObjectTransform.Rotate(Vector3.right, cameraRotationCurrent.z);
                CameraObjectTransform.Rotate(Vector3.forward, -cameraRotationCurrent.x);
                CameraObjectTransform.Rotate(Vector3.up, 20*cameraRotationCurrent.y);
                // Cockpit exists only for an own helicopter that was instantiated fresh, and it
                // rotates from its own input vector.
                if (Cockpit != null)
                {
                    Cockpit.localRotation = Quaternion.identity;
                    Cockpit.Rotate(Vector3.right, cockpitRotationCurrent.z);
                    Cockpit.Rotate(Vector3.forward, -cockpitRotationCurrent.x);
                    Cockpit.Rotate(Vector3.up, 20*cockpitRotationCurrent.y);
                }
            }
        }

        /// <summary>
        /// Until this is called, the crosshair scan and UpdateCameraView skip their camera work.
        /// </summary>
        public void SetCameraTransform(Transform transform)
        {
            cameraTransform = transform;
        }

        public void SetCrossHairPoint(Vector3 point)
        {
            CrossHairPoint = point;
        }

        public void ShakeCamera()
        {
            // Only the own helicopter shakes. The random phase in [0, π) makes successive shakes
            // start differently, and vibration also requires the profile setting.
            if (helicopter.IsMine)
            {
                cameraShakeAmp = 0.5f;
                cameraShakeTimer = Random.value*Mathf.PI;
                if (Profile.ProfileData.UseVibration)
                {
                    Handheld.Vibrate();
                }
            }
        }

        /// <summary>
        /// Hiding always goes through, but showing is ignored while Visible is false.
        /// RotorRendererList must already exist, which is why LoadHelicopterModel calls this after
        /// LoadRotors.
        /// </summary>
        public void ShowHelicopterBody(bool isShow = true)
        {
            if (!Visible && isShow)
            {
                return;
            }

            if (BodyRenderer != null)
            {
                BodyRenderer.enabled = isShow;
            }

            foreach (
                var rotorRenderer in
                    RotorRendererList
                )
            {
                rotorRenderer.enabled = isShow;
            }
        }

        /// <summary>
        /// Showing is ignored while Visible is false. Enabling or disabling the renderer also
        /// pushes light direction, light colour times intensity and ambient colour into the cockpit
        /// material, so a directional light must be found by then.
        /// </summary>
        public void ShowHelicopterCockpit(bool isShow = true)
        {
            if (!Visible && isShow)
            {
                return;
            }

            if (CockpitRenderer != null)
            {
                CockpitRenderer.enabled = isShow;
                CockpitRenderer.material.SetVector("_LightDir", -DirectionalCockpitLightTransform.forward);
                CockpitRenderer.material.SetColor("lpLightColor",
                                                  DirectionalCockpitLight.color*DirectionalCockpitLight.intensity);
                CockpitRenderer.material.SetColor("lpAmbientColor",
                                                  RenderSettings.ambientLight);
            }

            if (CockpitCollider != null)
            {
                // The cockpit collider stays off on every map except LaunchPadNight; it follows
                // isShow on that map or when GameContent is missing.
                if (GameContent.Instance != null && GameContent.Instance.Map != Level.LaunchPadNight)
                {
                    CockpitCollider.enabled = false;
                }
                else
                {
                    CockpitCollider.enabled = isShow;
                }
            }
        }

        public void Update()
        {
            // Crosshair runs first so CrossHairPoint is current this frame; the other three steps
            // do not depend on it.
            if (helicopter != null)
            {
                UpdageCrossHair();
                UpdateRotors();
                UpdateCameraView();
                UpdateQualityLevel();
            }
        }

        /// <summary>
        /// Loads the prefab through the shared cache, instantiates it and parents it at zero local
        /// offset, then returns its component of type T. The cast requires the resource to be a
        /// GameObject, and the result is null when the component is absent.
        /// </summary>
        private static T InstantiateEffect<T>(Transform parent, string prefab) where T : Component
        {
            Object loadedResource;
            if (LoadedResources.ContainsKey(prefab))
            {
                loadedResource = LoadedResources[prefab];
            }
            else
            {
                loadedResource = UnityEngine.Resources.Load(prefab);
                LoadedResources.Add(prefab, loadedResource);
            }

            var instance = ((GameObject) Object.Instantiate(loadedResource)).transform;
            instance.parent = parent;
            instance.localPosition = Vector3.zero;
            return instance.GetComponent<T>();
        }

        private void CalculateStartAndForward(Transform startLeft, Transform startRight, EffFire leftEffFire,
                                              EffFire rightEffFire, Vector3 crossHairPoint, float distanceToStart,
                                              ref bool isLeft, out Vector3 startPos, out Vector3 forward)
        {
            // offset is 20% of the left-to-right muzzle gap. The left muzzle aims that far left of
            // the jittered point and the right muzzle that far right, so the two streams stay
            // apart. For example, with muzzles 4 units apart each aim point shifts 0.8.
            var offset = (startRight.position - startLeft.position)*0.2f;
            // Jitter of up to 5 units in any direction spreads consecutive shots around the
            // crosshair.
            crossHairPoint += Random.insideUnitSphere*5f;
            if (isLeft)
            {
                forward = (crossHairPoint - startLeft.position - offset).normalized;
                // The spawn point is pushed along the shot direction, not along the muzzle's own
                // forward.
                startPos = startLeft.position + forward*distanceToStart;
                if (leftEffFire != null)
                {
                    // The flash plays for the own helicopter only in third person. Other
                    // helicopters flash only when the local player's position is known (non-zero)
                    // and within 500 units.
                    if (helicopter.IsMine)
                    {
                        if (GuiManager.Instance != null && GuiManager.Instance.CameraView == CameraState.ThirdPerson)
                        {
                            leftEffFire.Shoot();
                        }
                    }
                    else
                    {
                        if (Helicopter.MinePosition != Vector3.zero)
                        {
                            var distance = Vector3.Distance(Helicopter.MinePosition, helicopter.Transform.position);
                            if (distance < 500)
                            {
                                leftEffFire.Shoot();
                            }
                        }
                    }
                }
            }
            else
            {
                forward = (crossHairPoint - startRight.position + offset).normalized;
                startPos = startRight.position + forward*distanceToStart;
                if (rightEffFire != null)
                {
                    if (helicopter.IsMine)
                    {
                        if (GuiManager.Instance != null && GuiManager.Instance.CameraView == CameraState.ThirdPerson)
                        {
                            rightEffFire.Shoot();
                        }
                    }
                    else
                    {
                        if (Helicopter.MinePosition != Vector3.zero)
                        {
                            var distance = Vector3.Distance(Helicopter.MinePosition, helicopter.Transform.position);
                            if (distance < 500)
                            {
                                rightEffFire.Shoot();
                            }
                        }
                    }
                }
            }

            // Flipped after use so the caller's next shot comes from the other side.
            isLeft = !isLeft;
        }

        /// <summary>
        /// Adds three sine waves of different frequencies to the rest position. The phase advances
        /// 80 per second and the amplitude is multiplied by (1 − 7.5·dt) each frame. At 60 fps that
        /// factor is about 0.875, so 0.5 falls below 0.001 in roughly 47 frames.
        /// </summary>
        private Vector3 CameraShakePosition()
        {
            var result = cameraPositionDefault;
            if (cameraShakeAmp > 0.001)
            {
                cameraShakeTimer += Time.deltaTime*80;
                result.x += cameraShakeAmp * Mathf.Sin(cameraShakeTimer * 1.5f);
                result.y += cameraShakeAmp * Mathf.Sin(cameraShakeTimer * 1.3f);
                result.z += cameraShakeAmp * Mathf.Sin(cameraShakeTimer * 1.0f);
                cameraShakeAmp = cameraShakeAmp * (1f - 7.5f * Time.deltaTime);
            }

            return result;
        }

        /// <summary>
        /// Uses hysteresis. A Nearest model switches to Farest beyond 3100 (2100 without HD) and a
        /// Farest one back under 3000 (2000), so the 100-unit band prevents flicker at the
        /// boundary. Waiting for a round forces Nearest, and the own helicopter or an unknown
        /// player position keeps the current level.
        /// </summary>
        private ModelQualityLevel GetQualityLevel()
        {
            var farestDistanceLength = Version.IsHdCapable ? 3100 : 2100;
            var nearestDistanceLength = Version.IsHdCapable ? 3000 : 2000;
            if (GameContent.Instance.IsWaitingForRound)
            {
                return ModelQualityLevel.Nearest;
            }

            if (Helicopter.MinePosition != Vector3.zero)
            {
                if (!helicopter.IsMine)
                {
                    var distance = Vector3.Distance(Helicopter.MinePosition, helicopter.Transform.position);
                    if (QualityLevel == ModelQualityLevel.Nearest && distance > farestDistanceLength)
                    {
                        return ModelQualityLevel.Farest;
                    }
                    else if (QualityLevel == ModelQualityLevel.Farest && distance < nearestDistanceLength)
                    {
                        return ModelQualityLevel.Nearest;
                    }
                }
            }

            return QualityLevel;
        }

        /// <summary>
        /// All four muzzle children and frontCamera must exist. Spawn distance is 1.5 times the
        /// distance from the front camera to the left muzzle; for example, 4 units gives 6.
        /// </summary>
        private void LoadGuns()
        {
            bulletStartLeft = Body.FindChild("bullet_left");
            bulletStartRight = Body.FindChild("bullet_right");
            rocketStartLeft = Body.FindChild("rocket_left");
            rocketStartRight = Body.FindChild("rocket_right");
            bulletDistanceToStart = (frontCamera.position - bulletStartLeft.position).magnitude*1.5f;
            rocketDistanceToStart = (frontCamera.position - rocketStartLeft.position).magnitude*1.5f;
        }

        /// <summary>
        /// Reuses the helicopter's first child as the model when one exists. Otherwise it
        /// instantiates the prefab and, for the own helicopter only, a cockpit prefab, so a reused
        /// model has no Cockpit. The steps below depend on order: LoadGuns needs frontCamera,
        /// LoadShootingEffects needs the muzzles and BodyObject, and ShowHelicopterBody needs the
        /// rotor list.
        /// </summary>
        private void LoadHelicopterModel()
        {
            QualityLevel = ModelQualityLevel.Nearest;
            // copy model prefab and parent to owner gameObject
            if (helicopter.Transform.childCount > 0)
            {
                helicopterModelTransform = helicopter.Transform.GetChild(0);
            }
            else
            {
                var helicopterGo = HelicopterUtils.LoadHelicopter(Type);
                helicopterModelTransform = ((GameObject) Object.Instantiate(helicopterGo)).transform;
                if (helicopter.IsMine)
                {
                    var ligthGo = HelicopterUtils.LoadHelicopterCockpit(Type);
                    Cockpit = ((GameObject) Object.Instantiate(ligthGo)).transform;
                    Cockpit.parent = helicopterModelTransform;
                    Cockpit.localPosition = Vector3.zero;
                    Cockpit.localRotation = Quaternion.identity;
                }
            }

            helicopterModelTransform.parent = helicopter.Transform;
            helicopterModelTransform.localPosition = Vector3.zero;
            helicopterModelTransform.localRotation = Quaternion.identity;

            // find required objects
            CameraObjectTransform = helicopterModelTransform.FindChild("cameraObject");
            BodyObject = helicopterModelTransform.FindChild("bodyObject");
            if (Cockpit != null)
            {
                var cockpit = Cockpit.FindChild("cockpit");
                // Raises the cockpit mesh one unit above its prefab position before its renderer
                // and collider are taken.
                cockpit.localPosition = cockpit.localPosition + Vector3.up; 
                CockpitRenderer = cockpit.renderer;
                CockpitCollider = cockpit.collider;
            }

            LoadRain();
            // Captured here, after the model is parented and before any RotateBody call, to serve
            // as the rest rotation.
            bodyLocalRotation = BodyObject.localRotation;
            Body = BodyObject.FindChild("body");
            if (Body != null)
            {
                BodyRenderer = Body.renderer;
                BodyFarest = Body.FindChild("level2");
            }

            frontCamera = helicopterModelTransform.FindChild("frontCamera");

            LoadShadow();
            LoadRotors();
            LoadGuns();
            LoadShootingEffects();
            LoadSkin();

            // Default state is body shown and cockpit hidden. For the own helicopter, front view
            // then hides both, and cockpit view shows only the cockpit.
            ShowHelicopterBody();
            ShowHelicopterCockpit(false);
            if (helicopter.IsMine && GuiManager.Instance != null && GuiManager.Instance.CameraView == CameraState.FrontView)
            {
                ShowHelicopterBody(false);
                ShowHelicopterCockpit(false);
            }

            if (helicopter.IsMine && GuiManager.Instance != null && GuiManager.Instance.CameraView == CameraState.InCockpit)
            {
                ShowHelicopterCockpit(true);
                ShowHelicopterBody(false);
            }
        }

        /// <summary>
        /// Rain is attached only on LaunchPadNight with UseFlares enabled, and then only on about
        /// half of the loads; it sits 14 units ahead on the model.
        /// </summary>
        private void LoadRain()
        {
            if (GameContent.Instance != null && GameContent.Instance.Map == Level.LaunchPadNight)
            {
                if (Profile.ProfileData.UseFlares && Random.value >= 0.5f)
                {
                    var rain = ((GameObject)Object.Instantiate(UnityEngine.Resources.Load("Objects/RainFx/RainFxPrefab"))).transform;
                    rain.parent = helicopterModelTransform;
                    rain.localPosition = new Vector3(0f, 0f, 14f);
                    rain.localRotation = Quaternion.identity;
                    rain.localScale = new Vector3(1f, 1f, 1f);
                }
            }
        }

        /// <summary>
        /// Gathers renderers for up to three rotors plus each rotor's "vint" child, skipping any
        /// that are missing. The list is created even when empty so that ShowHelicopterBody can
        /// iterate it.
        /// </summary>
        private void LoadRotors()
        {
            mainRotor = Body.FindChild("rotor");
            mainRotor2 = Body.FindChild("rotor2");
            tailRotor = Body.FindChild("rotor_back");
            var rotorArray = new[] {mainRotor, mainRotor2, tailRotor};
            RotorRendererList = new List<Renderer>();
            foreach (var rotor in rotorArray)
            {
                if (rotor != null)
                {
                    if (rotor.renderer != null)
                    {
                        RotorRendererList.Add(rotor.renderer);
                    }

                    var rotorHead = rotor.FindChild("vint");
                    if (rotorHead != null && rotorHead.renderer != null)
                    {
                        RotorRendererList.Add(rotorHead.renderer);
                    }
                }
            }
        }

        /// <summary>
        /// Only for the own helicopter on HD-capable devices. The shadow is parented to the
        /// helicopter transform rather than the model, so body tilts do not move it, and it is
        /// turned 90° about x.
        /// </summary>
        private void LoadShadow()
        {
            if (helicopter.IsMine && Version.IsHdCapable)
            {
                var shadow = ((GameObject) Object.Instantiate(UnityEngine.Resources.Load("Objects/Helicopters/Prefabs/heli_shadow"))).transform;
                shadow.parent = helicopter.Transform;
                shadow.localPosition = Vector3.zero;
                shadow.localRotation = Quaternion.identity;
                shadow.Rotate(Vector3.right, 90);
            }
        }

        /// <summary>
        /// Both bullet muzzles share one cached prefab and both rocket muzzles another. The death
        /// smoke hangs under BodyObject and starts inactive.
        /// </summary>
        private void LoadShootingEffects()
        {
            effectBulletStartLeft = InstantiateEffect<EffFire>(bulletStartLeft, "Prefabs/eff bullet_start");
            effectBulletStartRight = InstantiateEffect<EffFire>(bulletStartRight, "Prefabs/eff bullet_start");
            effectRocketStartLeft = InstantiateEffect<EffRocketStart>(rocketStartLeft, "Prefabs/eff rocket_start");
            effectRocketStartRight = InstantiateEffect<EffRocketStart>(rocketStartRight, "Prefabs/eff rocket_start");
            EffectDeathSmoke = InstantiateEffect<ParticleSystem>(BodyObject, "Prefabs/eff heli_smoke");
            EffectDeathSmoke.gameObject.active = false;
        }

        private void LoadSkin()
        {
            // Non-default Ka85 skins replace the whole material. All other cases swap only the
            // main texture.
            var renderer = Body.GetComponent<MeshRenderer>();
            // Non-default Ka85 skins replace the whole material. All other cases swap only the main
            // texture.
            if (Type == HelicopterModelType.Ka85 && Skin != Skin.Default)
            {
                renderer.material = (Material) UnityEngine.Resources.Load(SkinHelper.GetPathForKa85Material(Skin), typeof (Material));
            }
            else
            {
                renderer.material.mainTexture =
                    (Texture) UnityEngine.Resources.Load(SkinHelper.GetSkinTexturePath(Skin, Type));
            }
        }

        /// <summary>
        /// Runs only for the own helicopter. The opponent list refreshes on its own slower timer.
        /// Scanning needs the helicopter to be active, carry any bullets, rockets or auto-aiming
        /// rockets, and have a camera set; otherwise the lock indicator is cleared at the end.
        /// </summary>
        private void UpdageCrossHair()
        {
            if (helicopter.IsMine)
            {
                if(updateCrossHairHeliTimer.Tick(Time.deltaTime))
                {
                    crossHairHelicopters = PlayerFactory.GetOpponentHelicopters();

                    updateCrossHairHeliTimer.ResetTimer(); 
                }

                if (helicopter.IsActive)
                {
                    if (helicopter.HelicopterInfo.Bullets > 0 || helicopter.HelicopterInfo.Rockets > 0 ||
                        helicopter.HelicopterInfo.AutoAimingRockets >0)
                    {
                        if (cameraTransform != null)
                        {
                            if (updateCrossHairTimer.Tick(Time.deltaTime))
                            {
                                var hasTarget = false;
                                var distanceToTarget = float.MaxValue;
                                var distanceFromCameraToHeli = 0f;
                                Helicopter target = null;
                                var center = new Vector3(Screen.width/2f, Screen.height/2f, 0);
                                var camera = Camera.main;
                                if(crossHairHelicopters != null)
                                {
                                    foreach (var enemyHelicopter in crossHairHelicopters)
                                    {
                                        if (enemyHelicopter.UserId != helicopter.UserId &&
                                            enemyHelicopter.Model.Body != null
                                            && camera != null)
                                        {
                                            var screenPointOfHeli = camera.WorldToScreenPoint(enemyHelicopter.Model.Body.position);
                                            screenPointOfHeli.z = 0;
                                            // Screen distance from the centre is divided by the
                                            // GUI scale so the thresholds below do not depend on
                                            // resolution.
                                            var distanceToHeli = ((screenPointOfHeli - center).magnitude) / GuiManager.Instance.Scale;
                                            var currentDistanceFromCameraToHeli = (enemyHelicopter.Model.Body.position -
                                                                                   cameraTransform.position).magnitude;
                                            // A candidate needs screen offset times world distance
                                            // of at most 30000, must lie within 75° of camera
                                            // forward, and must be nearest the centre so far. For
                                            // example, 20 px at 1000 units (20000) passes, while
                                            // 100 px at 1500 units (150000) fails.
                                            if (distanceToHeli*currentDistanceFromCameraToHeli <= 30000 &&
                                                Vector3.Angle(camera.transform.forward,
                                                              enemyHelicopter.Model.Body.position -
                                                              cameraTransform.position) < 75 &&
                                                distanceToHeli <= distanceToTarget)
                                            {
                                                distanceToTarget = distanceToHeli;
                                                hasTarget = true;
                                                target = enemyHelicopter;
                                                distanceFromCameraToHeli = currentDistanceFromCameraToHeli;
                                            }
                                        }
                                    }
                                }

                                var isAutocorrectCrosshair = false;
                                if (hasTarget)
                                {
                                    // Autocorrection needs a mobile OS, a model that allows it, a
                                    // target closer than 1500, and an offset-times-distance
                                    // product under 10000. Otherwise the aim point is placed along
                                    // camera forward at the target's distance.
                                    if (distanceFromCameraToHeli < 1500 &&
                                        distanceFromCameraToHeli*distanceToTarget < 10000 && 
                                        Version.IsMobileOs && helicopter.HelicopterModelTypeData.IsAutocorrectCrosshair)
                                    {
                                        // Mobile device and near target. Move center of crosshare to target position and predicate target movement
                                        var distance = (Body.position - target.Model.Body.position).magnitude;
                                        // Velocity is the target's last position change over its
                                        // update interval. The lead grows with distance: at 750
                                        // units it is half a second's worth of velocity.
                                        var velocity = (target.Transform.position - target.PreviousPosition) / (target.UpdateSpeedTimer.Interval);
                                        var factor = distance / 1500f;
                                        var prediction = target.Model.Body.position + velocity*factor;
                                        SetCrossHairPoint(prediction);
                                        
                                        isAutocorrectCrosshair = true;  
                                    }
                                    else
                                    {
                                        SetCrossHairPoint(cameraTransform.position +
                                                          cameraTransform.forward.normalized *
                                                          distanceFromCameraToHeli);
                                    }
                                }
                                else
                                {
                                    RaycastHit hit;
                                    // With no target, the ray starts 60 units ahead of the camera
                                    // and reaches 2832 further; on a miss the aim point is 500
                                    // units along camera forward.
                                    if (Physics.Raycast(cameraTransform.position + cameraTransform.forward*60f,
                                                        cameraTransform.forward,
                                                        out hit,
                                                        2832f))
                                    {
                                        SetCrossHairPoint(hit.point);
                                    }
                                    else
                                    {
                                        SetCrossHairPoint(cameraTransform.position +
                                                          cameraTransform.forward.normalized*500f);
                                    }
                                }

                                GuiManager.Instance.UpdateCrossHairTargetLocked(isAutocorrectCrosshair);
                                updateCrossHairTimer.ResetTimer();
                            }
                            // Returns whether or not the timer ticked, so frames between scans
                            // keep the previous lock state instead of reaching the reset below.
                            return;
                        }
                    }
                }

                // Reached when inactive, out of ammunition or without a camera; it clears the lock
                // indicator.
                GuiManager.Instance.UpdateCrossHairTargetLocked(false);
            }
        }

        private void UpdateCameraView()
        {
            // Only the own helicopter with a camera set is handled. Back camera hides the
            // crosshair and uses a fixed rear position; other views sync crosshair visibility with
            // Visible and pick the view's local position.
            if (helicopter.IsMine)
            {
                if (cameraTransform != null)
                {
                    if (GuiManager.Instance.IsBackCamera)
                    {
                        if (GuiManager.Instance.CrossHairVisibility)
                        {
                            GuiManager.Instance.CrossHairVisibility = false;
                        }

                        cameraTransform.localPosition = new Vector3(0, 3.5f, -22);
                    }
                    else
                    {
                        if (GuiManager.Instance.CrossHairVisibility != Visible)
                        {
                            GuiManager.Instance.CrossHairVisibility = Visible;
                        }

                        switch (GuiManager.Instance.CameraView)
                        {
                            case CameraState.ThirdPerson:
                                cameraTransform.localPosition = new Vector3(0, 3.5f, -22) + CameraTransformOffset;
                                break;
                            case CameraState.FrontView:
                                cameraTransform.localPosition = frontCamera.localPosition;
                                break;
                            case CameraState.InCockpit:
                                cameraTransform.localPosition = new Vector3(0, -1f, 0);
                                break;
                        }
                    }

                    var cameraDirection = cameraTransform.position - Body.position;
                    var ray = new Ray(Body.position, cameraDirection);

                    RaycastHit hit;
                    // The mask checks only the water layer. The extra 3 units let a wall just
                    // behind the camera be detected too.
                    if (Physics.Raycast(ray, out hit, cameraDirection.magnitude + 3, (int)LayerBitMask.Water))
                    {
                        var hitVector = hit.point - Body.position;
                        // If the hit is more than 13 units from the body, or in front view, the
                        // camera sits 3 units short of the hit. Otherwise it is held 10 units from
                        // the body. For example, a hit at 8 units gives 5, which is not above 10,
                        // so the camera goes to 10 units.
                        if (hitVector.magnitude - 3f> 10f || GuiManager.Instance.CameraView == CameraState.FrontView)
                        {
                            cameraTransform.position = Body.position + hitVector - hitVector.normalized*3;
                        }
                        else
                        {
                            cameraTransform.position = Body.position + hitVector.normalized*10;
                        }
                    }
                }
            }
        }

        private void UpdateQualityLevel()
        {
            // Only other helicopters change detail level. When the level changes and the model has
            // a level2 child, exactly one of the two renderers is enabled; without level2 only the
            // stored level changes.
            if (!helicopter.IsMine)
            {
                var newQualityLevel = GetQualityLevel();
                if (QualityLevel != newQualityLevel)
                {
                    QualityLevel = newQualityLevel;
                    if (BodyFarest != null)
                    {
                        BodyFarest.renderer.enabled = QualityLevel == ModelQualityLevel.Farest;
                        Body.renderer.enabled = QualityLevel == ModelQualityLevel.Nearest;
                    }
                }
            }
        }

        private void UpdateRotors()
        {
            // The own helicopter in cockpit or front view skips rotor animation unless the back
            // camera is active.
            if (GuiManager.Instance != null)
            {
                if (helicopter.IsMine)
                {
                    if (GuiManager.Instance.CameraView == CameraState.InCockpit ||
                        GuiManager.Instance.CameraView == CameraState.FrontView)
                    {
                        if (!GuiManager.Instance.IsBackCamera)
                        {
                            return;
                        }
                    }
                }
            }

            // Rotors spin only at Nearest detail. The second main rotor turns the opposite way,
            // and the tail rotor uses its own axis.
            if (QualityLevel == ModelQualityLevel.Nearest)
            {
                rotorRotation += 1550f*Time.deltaTime;
                RotateHorizontal(mainRotor, rotorRotation, helicopter.HelicopterModelTypeData.MainRotorAxis);
                RotateHorizontal(mainRotor2, -rotorRotation, helicopter.HelicopterModelTypeData.MainRotorAxis);
                RotateVertical(tailRotor,
                               rotorRotation,
                               helicopter.HelicopterModelTypeData.BackRotorAxis);
            }
        }
    }
}
