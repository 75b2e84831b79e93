// SKELETON: declared from its callers, to be written for real.
/// <summary>Static helper around the Level enum (GetNewMap; presumably also the Level extension methods GetShortNameOfMap/GetFullNameOfMap/GetSmallTextureOfMap).</summary>
public static class LevelHelper
{
    public static string GetFullNameOfMap(this Level level)
    {
        throw new System.NotImplementedException();
    }

    public static Level GetNewMap(Level p0)
    {
        throw new System.NotImplementedException();
    }

    public static string GetShortNameOfMap(this Level level)
    {
        throw new System.NotImplementedException();
    }

    public static global::UnityEngine.Texture GetSmallTextureOfMap(this Level level)
    {
        throw new System.NotImplementedException();
    }
}
