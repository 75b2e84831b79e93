// SKELETON: declared from its callers, to be written for real.
namespace Plugins.Json
{
    /// <summary>JSON helper: DeserializeJsonBase<T>(string).</summary>
    public static class JsonUtils
    {
        public static T DeserializeJsonBase<T>(string json)
        {
            throw new System.NotImplementedException();
        }
    }
}
