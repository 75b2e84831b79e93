/*
 * Server information backed by a Unity HostData. When built from a HostData, it parses the host's
 * comment as the information string and reads the player count live from the host entry. NAT use
 * follows whether this machine lacks a public address.
 */
using Assets.Scripts.Utils.Network;
using UnityEngine;

namespace Irrelevant.Assets.Scripts.Utils.Network
{
    public class OnlineServerInformation : ServerInformation
    {
        public OnlineServerInformation(ServerInformation serverInformation)
            : base(serverInformation)
        {
        }

        public OnlineServerInformation(HostData hostData)
        {
            this.HostData = hostData;
            this.ParseAndSetInformation(hostData.comment);
        }

        public override int ConnectedPlayers
        {
            get
            {
                // While HostData is set, the setter only changes the base value, which this getter
                // then ignores.
                return this.HostData != null ? this.HostData.connectedPlayers : base.ConnectedPlayers;
            }
            set
            {
                base.ConnectedPlayers = value;
            }
        }

        public HostData HostData { get; private set; }

        public override bool UseNat
        {
            get
            {
                return !UnityEngine.Network.HavePublicAddress();
            }
        }
    }
}
