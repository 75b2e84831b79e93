/*
 * Shows a splash image from the child named "image" and, on standalone builds, counts a timer down
 * each frame. When the timer passes zero the image is hidden, CanLoadGame becomes true and the
 * object is destroyed; on other builds this happens on the first Update. The object survives scene
 * loads until then.
 */
using UnityEngine;

public class PcLoader : UnityBehaviour
{
    public static bool CanLoadGame { get; private set; }

    private static GUITexture imageTexture;

    private bool needToDestroyLoader;
    private float splashImageTimer = 5f;

    public void DestroyLoader()
    {
        CanLoadGame = true;
        Object.DestroyObject(gameObject);
    }

    public void Play(int screenWidth
        , int screenHeight
        , int playTime)
    {
        splashImageTimer = playTime;
        imageTexture.pixelInset = new Rect(screenWidth / 2f, screenHeight / 2f, 0f, 0f);
    }

    protected override void Awake()
    {
        DontDestroyOnLoad(this);
        imageTexture = Transform.FindChild("image").GetComponent<GUITexture>();
        Play(Screen.width, Screen.height, 5);
    }

    protected override void Update()
    {
        if (Version.IsStandalone)
        {
            splashImageTimer -= Time.deltaTime;
            if (splashImageTimer < 0f)
            {
                imageTexture.enabled = false;
                DestroyLoader();
            }
        }
        else if (!Version.IsStandalone)
        {
            DestroyLoader();
        }
    }
}
