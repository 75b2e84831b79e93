namespace TournamentUtils.Models
{
    using System;
    using System.Runtime.Serialization;
    using UnityUtils;

    /// <summary>Tournament game result</summary>
    [DataContract]
    public class TournamentGameResult : JsonBase
    {
        /// <summary>Create new empty game results model</summary>
        public TournamentGameResult()
        {
        }

        /// <summary>Create new game results model and parse data from the string</summary>
        /// <param name="results">String to be parsed</param>
        public TournamentGameResult(string results)
        {
            // A null, empty or short string gives the same all-zero model as the parameterless
            // constructor.
            this.ParseAndSetValues(results);
        }

        /// <summary>Amount of crashes</summary>
        [DataMember]
        public int Crashes { get; set; }

        /// <summary>Amount of deaths</summary>
        [DataMember]
        public int Deaths { get; set; }

        /// <summary>Amount of frags</summary>
        [DataMember]
        public int Frags { get; set; }

        /// <summary>Id of the game</summary>
        [DataMember]
        public int GameId { get; set; }

        /// <summary>Place of the player in the game</summary>
        [DataMember]
        public int Place { get; set; }

        /// <summary>Id of the player</summary>
        [DataMember]
        public int PlayerId { get; set; }

        /// <summary>Rating (combination of the Deaths, Frags, Place)</summary>
        [DataMember]
        public float Rating { get; set; }

        /// <summary>Serializes game results into format, understandable for the DB</summary>
        /// <returns>String of serialized game results</returns>
        public override string ToString()
        {
            // Argument 0 is the separator, so {1} to {7} are GameId, PlayerId, Crashes, Deaths,
            // Frags, Place and Rating. This order must match the indices read in
            // ParseAndSetValues. For example, 5, 12, 0, 3, 7, 1, 2.5 gives seven fields joined by
            // the separator.
            return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}{0}{7}", '\u2003', this.GameId, this.PlayerId, this.Crashes, this.Deaths, this.Frags, this.Place, this.Rating);
        }

        /// <summary>Parse and set results from the string</summary>
        /// <param name="results">String to be parsed</param>
        private void ParseAndSetValues(string results)
        {
            if (!string.IsNullOrEmpty(results))
            {
                string[] values = results.Split('\u2003');
                // With fewer than seven fields every property stays zero, and fields past the
                // seventh are ignored.
                if (values.Length >= 7)
                {
                    this.GameId = Parser.To(values[0], 0);
                    this.PlayerId = Parser.To(values[1], 0);
                    this.Crashes = Parser.To(values[2], 0);
                    this.Deaths = Parser.To(values[3], 0);
                    this.Frags = Parser.To(values[4], 0);
                    this.Place = Parser.To(values[5], 0);
                    // Only Rating is read as a float; every call passes zero as its default.
                    this.Rating = Parser.To(values[6], 0.0f);
                }
            }
        }
    }
}
