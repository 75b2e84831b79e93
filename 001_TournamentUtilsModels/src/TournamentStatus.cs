namespace TournamentUtils.Models
{
    using System.Runtime.Serialization;

    /// <summary>Tournament status</summary>
    [DataContract]
    public enum TournamentStatus
    {
        /// <summary>Registration already started, not yet finished</summary>
        RegistrationStarted = 1,

        /// <summary>Registration finished, waiting for the tournament to start</summary>
        RegistrationFinished = 2,

        /// <summary>Tournament round started</summary>
        RoundStarted = 3,

        /// <summary>Tournament round finished; starts new round</summary>
        RoundFinished = 4,

        /// <summary>Tournament finished</summary>
        Finished = 5,
    }
}
