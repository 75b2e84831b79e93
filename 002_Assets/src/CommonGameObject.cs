using Assets.Resources.Objects.Helicopters.Scripts;
using Scripts.Utils;
using UnityEngine;

/// <summary>
/// The boot object kept for the whole run: texture and font caches, the engine sounds, the
/// object sounds are played from, the rank seen at the start of a round, the calibration flag and
/// the per-frame work of the parts no scene owns (dedicated server, profile saving, sounds, the
/// internet check in the menus, the in-game pause menu).
/// </summary>
public class CommonGameObject : UnityBehaviour
{
    /// <summary>
    /// Seconds between the internet checks made while a menu is shown.
    /// </summary>
    private const float InternetCheckInterval = 5f;
    private const int InternetCheckTimeoutSeconds = 10;

    private bool isCalibrated;
    private float timeToCheckInternet;

    public static CommonGameObject Instance { get; private set; }

    /// <summary>
    /// Level prefix of the network level loaded last.
    /// </summary>
    public static int LastLevelPrefix { get; set; }

    /// <summary>
    /// The object positional sounds are measured from and short sounds are played on; it follows
    /// the main camera.
    /// </summary>
    public GameObject AudioListenerObject { get; private set; }

    public AudioClip EngineAh1W { get; private set; }

    public AudioClip EngineAh64 { get; private set; }

    public AudioClip EngineAs332 { get; private set; }

    public AudioClip EngineKa50 { get; private set; }

    public AudioClip EngineKa52 { get; private set; }

    public AudioClip EngineKa58 { get; private set; }

    public AudioClip EngineMd500 { get; private set; }

    public AudioClip EngineMi24 { get; private set; }

    public ResourcesCache<Font> GameFonts { get; private set; }

    public bool HasPlayedGoodGame { get; set; }

    /// <summary>
    /// Whether the rest position of the device was taken for this flight; the desktop has nothing
    /// to calibrate.
    /// </summary>
    public bool IsCalibrated
    {
        get { return isCalibrated || !Version.IsMobileOs; }
        set { isCalibrated = value; }
    }

    public ResourcesCache<Texture> MenuAndGameTextures { get; private set; }

    /// <summary>
    /// The dialog the menu opens with when it is next loaded.
    /// </summary>
    public GameDialog MenuToLoadOnAwake { get; set; }

    public Rank NewRank { get; set; }

    /// <summary>
    /// The pilot's rank when the round began, taken each time the GUI is activated for a new
    /// level.
    /// </summary>
    public Rank OldRank { get; private set; }

    /// <summary>
    /// Brings back the game's GUI hidden by the pause pages and takes the pilot's rank as the
    /// rank the next round starts from.
    /// </summary>
    public void ActivateGui()
    {
        GuiMenuInGamePause.Hide();
        if (!Profile.NoPilots && Profile.Pilot != null)
        {
            OldRank = NewRank = Profile.Pilot.Rank;
        }
    }

    /// <summary>
    /// Drops the cached textures, fonts and sound emitters before a scene is loaded.
    /// </summary>
    public void FreeMemory()
    {
        MenuAndGameTextures.Clear(false);
        GameFonts.Clear(false);
        AudioManager.ResetSoundCache();
        System.GC.Collect();
    }

    protected override void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        MenuAndGameTextures = new ResourcesCache<Texture>();
        GameFonts = new ResourcesCache<Font>();
        AudioListenerObject = gameObject;
        EngineAh1W = LoadEngineSound(HelicopterModelType.Ah1W);
        EngineAh64 = LoadEngineSound(HelicopterModelType.Ah64);
        EngineAs332 = LoadEngineSound(HelicopterModelType.As332);
        EngineKa50 = LoadEngineSound(HelicopterModelType.Ka50);
        EngineKa52 = LoadEngineSound(HelicopterModelType.Ka52);
        EngineKa58 = LoadEngineSound(HelicopterModelType.Ka58);
        EngineMd500 = LoadEngineSound(HelicopterModelType.Md500);
        EngineMi24 = LoadEngineSound(HelicopterModelType.Mi24);
    }

    protected override void Update()
    {
        AutoLoadedServer.Update();
        Profile.Update();
        AudioManager.Update();
        if (DialogsHelper.IsInGame)
        {
            GuiMenuInGamePause.Update();
        }
        else if (!AutoLoadedServer.IsAutoLoadedServer && Version.CanRunGame)
        {
            timeToCheckInternet -= Time.deltaTime;
            if (timeToCheckInternet <= 0f)
            {
                timeToCheckInternet = InternetCheckInterval;
                NetworkManager.CheckInternetAvailability(InternetCheckTimeoutSeconds);
            }
        }
    }

    private void LateUpdate()
    {
        if (Camera.main != null)
        {
            transform.position = Camera.main.transform.position;
        }
    }

    private void OnGUI()
    {
        if (DialogsHelper.IsInGame && !AutoLoadedServer.IsAutoLoadedServer)
        {
            GuiMenuInGamePause.OnGui();
        }
    }

    private static AudioClip LoadEngineSound(HelicopterModelType helicopterModelType)
    {
        return (AudioClip)Resources.Load("AudioSources/Engine" + helicopterModelType, typeof(AudioClip));
    }
}
