namespace TournamentUtils.Models
{
    using System.Runtime.Serialization;

    /// <summary>Game status in the tournament</summary>
    [DataContract]
    public enum TournamentGameStatus
    {
        /// <summary>Game created, but not yet readyt to play</summary>
        Created = 1,

        /// <summary>Game running</summary>
        Started = 2,

        /// <summary>Game is finished</summary>
        Finished = 3,
    }
}
