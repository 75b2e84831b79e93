namespace TournamentUtils.Models
{
    using System.Runtime.Serialization;
    using UnityUtils;

    /// <summary>Model of a player, as needed by the client / server communication</summary>
    [DataContract]
    public class TournamentPlayer : JsonBase
    {
        /// <summary>Unique ID of the player used for reconnection</summary>
        [DataMember]
        public string DeviceUniqueId { get; set; }

        /// <summary>Id of the player; zero for a new item</summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>Player name</summary>
        [DataMember]
        public string PilotName { get; set; }
    }
}
