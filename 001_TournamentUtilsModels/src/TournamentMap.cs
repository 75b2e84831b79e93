namespace TournamentUtils.Models
{
    using System.Runtime.Serialization;

    /// <summary>Tournament map as is used by the client</summary>
    [DataContract]
    public class TournamentMap : Map
    {
        /// <summary>Frequency of appearence of the map</summary>
        [DataMember]
        public int? Frequency { get; set; }
    }
}
