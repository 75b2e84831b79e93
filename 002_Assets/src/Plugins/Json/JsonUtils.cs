using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using UnityUtils;

namespace Plugins.Json
{
    /// <summary>JSON helper for the DataContract models.</summary>
    public static class JsonUtils
    {
        /// <summary>
        /// Reads a model from JSON; an answer that is no such JSON (an error text, a timeout) gives
        /// a model whose Error is that text, so callers see HasError.
        /// </summary>
        public static T DeserializeJsonBase<T>(string json) where T : JsonBase, new()
        {
            if (!string.IsNullOrEmpty(json))
            {
                try
                {
                    using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                    {
                        var value = (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
                        if (value != null)
                        {
                            return value;
                        }
                    }
                }
                catch (SerializationException)
                {
                }
            }

            return new T { Error = string.IsNullOrEmpty(json) ? "Empty answer" : json };
        }
    }
}
