/*
 * Checks the boot splash: how long the loader object lasts before it is destroyed and the game may
 * load, on a standalone platform and elsewhere.
 */
using UnityEngine;
using Xunit;

public class BootTests
{
    private static GameObject CreateSplash()
    {
        // Clears the scene that the earlier test left, so each splash starts from nothing.
        EngineHost.Reset();
        GameObject loader = new GameObject("PcLoader");
        GameObject image = new GameObject("image");
        image.transform.parent = loader.transform;
        image.AddComponent<GUITexture>();
        loader.AddComponent<PcLoader>();
        return loader;
    }

    [Fact]
    public void SplashStaysFiveSecondsOnStandalone()
    {
        Application.platform = RuntimePlatform.LinuxPlayer;
        GameObject loader = CreateSplash();
        EngineHost.FrameSeconds = 0.5f;

        // Ten frames of 0.5 s make 5 s, and the splash still stands; two more make 6 s, and by
        // then it is gone.
        EngineHost.Tick(10);
        Assert.True(loader != null);

        EngineHost.Tick(2);
        // The comparison with null holds once the object is destroyed, even though the variable
        // still refers to it.
        Assert.True(loader == null);
        Assert.True(PcLoader.CanLoadGame);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void SplashGoesAtOnceOffStandalone()
    {
        Application.platform = RuntimePlatform.Android;
        GameObject loader = CreateSplash();

        EngineHost.Tick();

        Assert.True(loader == null);
        // The platform is static, so it is set back for the tests that follow.
        Application.platform = RuntimePlatform.LinuxPlayer;
    }
}
