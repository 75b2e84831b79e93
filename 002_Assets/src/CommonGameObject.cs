// SKELETON: declared from its callers, to be written for real.
/// <summary>Persistent singleton MonoBehaviour shared by menu and game: texture/font caches (MenuAndGameTextures, GameFonts), engine sound clips, rank-change state, calibration flag, memory cleanup.</summary>
public class CommonGameObject : UnityBehaviour
{
    public void ActivateGui()
    {
        throw new System.NotImplementedException();
    }

    public global::UnityEngine.GameObject AudioListenerObject { get; set; }

    public global::UnityEngine.AudioClip EngineAh1W { get; set; }

    public global::UnityEngine.AudioClip EngineAh64 { get; set; }

    public global::UnityEngine.AudioClip EngineAs332 { get; set; }

    public global::UnityEngine.AudioClip EngineKa50 { get; set; }

    public global::UnityEngine.AudioClip EngineKa52 { get; set; }

    public global::UnityEngine.AudioClip EngineKa58 { get; set; }

    public global::UnityEngine.AudioClip EngineMd500 { get; set; }

    public global::UnityEngine.AudioClip EngineMi24 { get; set; }

    public void FreeMemory()
    {
        throw new System.NotImplementedException();
    }

    public ResourcesCache<global::UnityEngine.Font> GameFonts { get; set; }

    public bool HasPlayedGoodGame { get; set; }

    public static CommonGameObject Instance { get; set; }

    public bool IsCalibrated { get; set; }

    public static int LastLevelPrefix { get; set; }

    public ResourcesCache<global::UnityEngine.Texture> MenuAndGameTextures { get; set; }

    public GameDialog MenuToLoadOnAwake { get; set; }

    public Rank NewRank { get; set; }

    public Rank OldRank { get; set; }
}
