namespace Irrelevant.Assets.Scripts.Utils.Network
{
    /// <summary>
    /// A server hosted or joined directly by address and port, never registered at the master server.
    /// </summary>
    public class LocalServerInformation : ServerInformation
    {
        public LocalServerInformation(ServerInformation serverInformation)
            : base(serverInformation)
        {
        }
    }
}
