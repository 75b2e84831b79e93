/*
 * Once per GUI pass, either unlocks the native cursor and draws a texture at the mouse, or locks
 * the native cursor, as ShowCursor selects. Mobile skips both, web skips drawing, and the texture
 * is loaded lazily into a static cache.
 */
namespace Assets.Scripts.GuiMenu
{
  /// <summary>
  /// Replacement cursor for the native one.
  /// </summary>
  public class GuiMenuCursor
  {
    private static UnityEngine.Texture cursorTexture;

    private static UnityEngine.Texture CursorTexture
    {
      get
      {
        if (cursorTexture == null)
        {
          // Loaded on first use; a null result is retried on each later access.
          cursorTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("GUI/Textures/Menu3/MenuCursor");
        }
        
        return cursorTexture;
      }
    }
    
    /// <summary>
    /// Defaults to false, so OnGui locks the native cursor until this is set.
    /// </summary>
    public static bool ShowCursor { get; set; }
    
    public static void OnGui()
    {
      //  Do nothing on mobile platforms.
      if (Version.IsMobileOs)
      {
        return;
      }
      
      if (ShowCursor)
      {
        //  Unlock real cursor.
        if (UnityEngine.Screen.lockCursor)
        {
          UnityEngine.Screen.lockCursor = false;
        }
        
        //  Draw new cursor.
        if (!Version.IsWeb)
        {
          var mouse = UnityEngine.Input.mousePosition;
          UnityEngine.GUI.DrawTexture(
            new UnityEngine.Rect(
              mouse.x, 
              UnityEngine.Screen.height - mouse.y,
              CursorTexture.width, 
              CursorTexture.height),
            CursorTexture);
        }
      }
      else
      {
        //  Lock native cursor.
        if (!UnityEngine.Screen.lockCursor)
        {
          UnityEngine.Screen.lockCursor = true;
        }
      }
    }
  }
}
