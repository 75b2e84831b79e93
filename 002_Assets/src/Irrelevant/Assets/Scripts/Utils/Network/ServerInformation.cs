/*
 * Describes a game server as eleven fields that serialize to and parse from one string joined by a
 * single delimiter character, so it can travel as text such as a host comment. Copying goes
 * through that string, so a derived type's overridden ConnectedPlayers is captured as a plain
 * value. Two instances are equal when their IP address and port match.
 */
using System;
using Assets.Scripts.Utils.Network;

namespace Irrelevant.Assets.Scripts.Utils.Network
{
    public class ServerInformation : EventArgs
    {
        /// <summary>
        /// A field containing this character would shift every later field when parsed.
        /// </summary>
        private const char ServerInformationDelimiter = '\u2002';

        public ServerInformation() {}

        /// <summary>
        /// Round-trips through the information string, and UseNat is not part of that string.
        /// </summary>
        protected ServerInformation(ServerInformation serverInformation)
        {
            this.ParseAndSetInformation(serverInformation.GenerateInformationString());
        }

        protected ServerInformation(string serverInformation)
        {
            this.ParseAndSetInformation(serverInformation);
        }

        public virtual int ConnectedPlayers { get; set; }
        public int GameTime { get; set; }
        public GameType GameType { get; set; }
        public string IpAddress { get; set; }
        /// <summary>
        /// Recomputed by NetworkManager on every read.
        /// </summary>
        public bool IsMineServer { get { return NetworkManager.IsMineGame(this); } }
        public Level Map { get; set; }
        public int MaxConnections { get; set; }
        public string Name { get; set; }
        public int OwnerExperience { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        public int RoundStake { get; set; }
        public virtual bool UseNat { get { return false; } }

        /// <summary>
        /// Null and objects of other types compare unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var serverRepresentation = obj as ServerInformation;
            return serverRepresentation != null ? this.Equals(serverRepresentation) : false;
        }

        public string GenerateInformationString()
        {
            // The order here must match the indices read in ParseAndSetInformation; a null
            // IpAddress, Name or Password becomes empty text in the joined string.
            string[] elements =
            {
                this.IpAddress,
                this.Port.ToString(),
                this.Name,
                ((int)this.Map).ToString(),
                ((int)this.GameType).ToString(),
                this.RoundStake.ToString(),
                this.MaxConnections.ToString(),
                this.ConnectedPlayers.ToString(),
                this.OwnerExperience.ToString(),
                this.GameTime.ToString(),
                this.Password
            };
            return string.Join(ServerInformationDelimiter.ToString(), elements);
        }

        public override int GetHashCode()
        {
            // Hashing only the IP address agrees with Equals, since equal instances share it;
            // IpAddress must be non-null here, and parsing always sets it to a string.
            return this.IpAddress.GetHashCode();
        }

        /// <summary>
        /// A player may join games owned by someone up to one rank higher: owner rank 5 admits
        /// player rank 4 or above (4 + 1 &gt;= 5) but not 3. A server with an unrecognized map or
        /// game type is never available.
        /// </summary>
        public bool IsGameAvailableForPlayer(int experience)
        {
            var gameRank = (int)RankHelper.GetRankByExperience(this.OwnerExperience);
            var playerRank = (int)RankHelper.GetRankByExperience(experience);
            return playerRank + 1 >= gameRank && this.Map != Level.NotImplemented && this.GameType != GameType.NotImplemented;
        }

        protected void ParseAndSetInformation(string serverInformation)
        {
            // Null input is treated as empty, and GetElement returns empty text for missing
            // trailing fields, so a short or empty string still sets every property.
            var splitedInformation = (serverInformation ?? string.Empty).Split(ServerInformationDelimiter);
            int map;
            int gameType;
            this.IpAddress            = GetElement(splitedInformation, 0);
            this.Port                 = ParseInt(GetElement(splitedInformation, 1));
            this.Name                 = GetElement(splitedInformation, 2);
            // A number that doesn't parse or isn't defined in the enum becomes NotImplemented,
            // which IsGameAvailableForPlayer rejects.
            this.Map                  = int.TryParse(GetElement(splitedInformation, 3), out map) && Enum.IsDefined(typeof(Level), map) ? (Level)map : Level.NotImplemented;
            this.GameType             = int.TryParse(GetElement(splitedInformation, 4), out gameType) && Enum.IsDefined(typeof(GameType), gameType) ? (GameType)gameType : GameType.NotImplemented;
            this.RoundStake           = ParseInt(GetElement(splitedInformation, 5));
            this.MaxConnections       = ParseInt(GetElement(splitedInformation, 6));
            this.ConnectedPlayers     = ParseInt(GetElement(splitedInformation, 7));
            this.OwnerExperience      = ParseInt(GetElement(splitedInformation, 8));
            this.GameTime             = ParseInt(GetElement(splitedInformation, 9));
            this.Password             = GetElement(splitedInformation, 10);
        }

        private static string GetElement(string[] elements, int index)
        {
            return index < elements.Length ? elements[index] : string.Empty;
        }

        /// <summary>
        /// Empty or unparseable text yields 0, because TryParse sets its out value to zero on
        /// failure.
        /// </summary>
        private static int ParseInt(string value)
        {
            int result;
            int.TryParse(value, out result);
            return result;
        }

        private bool Equals(ServerInformation other)
        {
            return IpAddress == other.IpAddress && Port == other.Port;
        }
    }
}
