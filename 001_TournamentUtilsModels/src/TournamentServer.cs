namespace TournamentUtils.Models
{
    using System.Runtime.Serialization;
    using UnityUtils;

    /// <summary>Tournament server</summary>
    [DataContract]
    public class TournamentServer : JsonBase
    {
        /// <summary>Unique identifier of the server</summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>IP address of the server</summary>
        [DataMember]
        public string IpAddress { get; set; }

        /// <summary>Port of the server</summary>
        [DataMember]
        public int Port { get; set; }
    }
}
