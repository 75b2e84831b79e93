namespace TournamentUtils.Models
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Text;
    using UnityUtils;

    /// <summary>Tournament game model</summary>
    [DataContract]
    public class TournamentGame : JsonBase
    {
        public TournamentGame()
        {
            this.StartTime = DateTime.UtcNow;
        }

        /// <summary>Unique identifier of the tournament game</summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>List of players</summary>
        [DataMember]
        public List<TournamentPlayer> Players { get; set; }
        
        /// <summary>List of results, null if game is not started yet</summary>
        [DataMember]
        public List<TournamentGameResult> Results { get; set; }

        /// <summary>Level of tournament round / tree</summary>
        [DataMember]
        public int RoundLevel { get; set; }

        /// <summary>Server (made up of address and port) on which the game will occur, null if the game is not active yet</summary>
        [DataMember]
        public TournamentServer Server { get; set; }

        /// <summary>Id of the server</summary>
        [DataMember]
        public int ServerId { get; set; }

        /// <summary>UTC time, when the game begins</summary>
        [DataMember]
        public DateTime StartTime { get; set; }

        /// <summary>Current game status</summary>
        [DataMember]
        public TournamentGameStatus Status { get; set; }

        /// <summary>Tournament id</summary>
        [DataMember]
        public int TournamentId { get; set; }

        /// <summary>Deserialize results from the format understandable for the DB</summary>
        /// <param name="results">String of serialized results</param>
        public void DeserializeResults(string results)
        {
            // Null or empty input leaves Results as it was; the list is neither cleared nor set to
            // null.
            if (!string.IsNullOrEmpty(results))
            {
                // Any earlier list is replaced, not appended to.
                this.Results = new List<TournamentGameResult>();
                // An empty segment, such as one left by a trailing separator, still adds a result
                // with every field zero.
                foreach (string r in results.Split('\u2002'))
                {
                    this.Results.Add(new TournamentGameResult(r));
                }
            }
        }

        /// <summary>Serialize results into format, understandable for the DB</summary>
        /// <returns>String of serialized results</returns>
        public string SerializeResults()
        {
            StringBuilder sb = new StringBuilder();
            // A null or empty Results list yields an empty string, which DeserializeResults then
            // ignores.
            if (this.Results != null)
            {
                bool first = true;
                foreach (TournamentGameResult res in this.Results)
                {
                    // The separator goes before every result but the first, so two results give
                    // "A<sep>B" with none trailing. It must differ from the field separator used
                    // by TournamentGameResult.ToString, or the split would break records apart.
                    sb.AppendFormat("{0}{1}", !first ? '\u2002'.ToString(CultureInfo.InvariantCulture) : string.Empty, res);
                    first = false;
                }
            }

            return sb.ToString();
        }
    }
}
