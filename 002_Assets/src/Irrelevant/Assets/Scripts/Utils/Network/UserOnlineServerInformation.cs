/*
 * Online server information that never uses NAT, whatever this machine's address; apart from that
 * it behaves like OnlineServerInformation.
 */
using Assets.Scripts.Utils.Network;
using UnityEngine;


namespace Irrelevant.Assets.Scripts.Utils.Network
{
    public class UserOnlineServerInformation : OnlineServerInformation
    {
        public UserOnlineServerInformation(ServerInformation serverInformation)
            : base(serverInformation)
        {
        }

        public UserOnlineServerInformation(HostData hostData)
            : base(hostData)
        {
        }

        public override bool UseNat
        {
            get
            {
                return false;
            }
        }
    }
}
