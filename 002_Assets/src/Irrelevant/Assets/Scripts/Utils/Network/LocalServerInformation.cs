// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Scripts.Utils.Network
{
    /// <summary>LAN server description (subclass of ServerInformation) built from Unity HostData.</summary>
    public class LocalServerInformation : global::Irrelevant.Assets.Scripts.Utils.Network.ServerInformation
    {
        public LocalServerInformation(object p0)
        {
            throw new System.NotImplementedException();
        }
    }
}
