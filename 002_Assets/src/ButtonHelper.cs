// SKELETON: declared from its callers, to be written for real.
/// <summary>IMGUI button helper: invisible click area over a Rect invoking a Delegates.* callback (+ NeedToDrawButton flag).</summary>
public static class ButtonHelper
{
    public static bool Button(global::UnityEngine.Rect rect, global::Delegates.DelegateWithManyParameters onClick, object[] parameters = null, bool createButtonAnyway = false)
    {
        throw new System.NotImplementedException();
    }

    public static bool Button(global::UnityEngine.Rect rect, global::Delegates.DelegateWithoutParameters onClick, bool createButtonAnyway = false)
    {
        throw new System.NotImplementedException();
    }

    public static bool NeedToDrawButton { get; set; }
}
