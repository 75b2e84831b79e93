/*
 * Data-contract model of a tournament with every property marked for serialization: identity and
 * description, map and player lists, the next game and round level, entry requirements, timing and
 * status.
 */
namespace TournamentUtils.Models
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using UnityUtils;

    /// <summary>Model of the Tournament</summary>
    [DataContract]
    public class Tournament : JsonBase
    {
        public Tournament()
        {
            // Both times share one UtcNow reading, so a new tournament has registration closing
            // exactly at its start until callers set real values.
            this.StartTime = this.RegistrationTillTime = DateTime.UtcNow;
        }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public List<TournamentMap> Maps { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public TournamentGame NextGame { get; set; }

        [DataMember]
        public int NextRoundLevel { get; set; }

        [DataMember]
        public List<TournamentPlayer> Players { get; set; }

        [DataMember]
        public DateTime RegistrationTillTime { get; set; }

        [DataMember]
        public TournamentRequirements Requirements { get; set; }

        [DataMember]
        public DateTime StartTime { get; set; }

        [DataMember]
        public TournamentStatus Status { get; set; }
    }
}
