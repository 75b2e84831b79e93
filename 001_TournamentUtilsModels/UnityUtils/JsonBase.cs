namespace UnityUtils
{
    using System.Runtime.Serialization;

    /// <summary>Base of the JSON models; a response that failed carries its error text</summary>
    [DataContract]
    public class JsonBase
    {
        /// <summary>Error text of a failed response, null when there was no error</summary>
        [DataMember]
        public string Error { get; set; }

        /// <summary>True when the response carries an error</summary>
        public bool HasError
        {
            get { return !string.IsNullOrEmpty(this.Error); }
        }
    }
}
