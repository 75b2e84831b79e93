namespace Irrelevant.Assets.Scripts.Debug
{
    /// <summary>
    /// A tag for a log line, naming the part of the game it comes from; the game passes none.
    /// </summary>
    public class DebugTag
    {
    }
}
