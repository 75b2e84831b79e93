namespace Irrelevant.Assets.Scripts.Debug
{
    /// <summary>
    /// A tag written before a log line, naming the part of the game it comes from.
    /// </summary>
    public class DebugTag
    {
        public DebugTag(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
