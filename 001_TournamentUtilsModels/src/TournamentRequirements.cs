namespace TournamentUtils.Models
{
    using System.Runtime.Serialization;
    using UnityUtils;

    /// <summary>Requirements that are need to enter the tournament</summary>
    [DataContract]
    public class TournamentRequirements : JsonBase
    {
        /// <summary>Access by helicopter model type</summary>
        [DataMember]
        public int? HelicopterModelType { get; set; }

        /// <summary>Maximum allowed experience</summary>
        [DataMember]
        public int? MaxExperience { get; set; }

        /// <summary>Maximum allowed flight time in game rules</summary>
        [DataMember]
        public int? MaxFlightTime { get; set; }

        /// <summary>Minimum needed experience to enter the tournament</summary>
        [DataMember]
        public int? MinExperience { get; set; }

        /// <summary>Minimum needed flight time in game rules</summary>
        [DataMember]
        public int? MinFlightTime { get; set; }

        /// <summary>Price needed to participate in the tournament</summary>
        [DataMember]
        public double? Price { get; set; }
    }
}
