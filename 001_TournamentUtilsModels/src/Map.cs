/*
 * Data-contract model of a map, holding an integer Id and a Name, both marked for serialization.
 */
namespace TournamentUtils.Models
{
    using System.Runtime.Serialization;
    using UnityUtils;

    /// <summary>Response model for the Map</summary>
    [DataContract]
    public class Map : JsonBase
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
