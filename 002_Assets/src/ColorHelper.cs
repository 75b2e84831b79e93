// SKELETON: declared from its callers, to be written for real.
/// <summary>Static palette of GUI colours (AlmostWhite, DarkBlue, Grey, Orange, ...) plus global GUI opacity helpers SetOpacity/ResetOpacity.</summary>
public static class ColorHelper
{
    public static global::UnityEngine.Color AlmostWhiteColor { get; set; }

    public static global::UnityEngine.Color DarkBlueColor { get; set; }

    public static global::UnityEngine.Color DarkGreyColor { get; set; }

    public static global::UnityEngine.Color GreyColor { get; set; }

    public static global::UnityEngine.Color LightBlueColor { get; set; }

    public static global::UnityEngine.Color LightGreyColor { get; set; }

    public static global::UnityEngine.Color OrangeColor { get; set; }

    public static void ResetOpacity()
    {
        throw new System.NotImplementedException();
    }

    public static void SetOpacity(float p0)
    {
        throw new System.NotImplementedException();
    }
}
