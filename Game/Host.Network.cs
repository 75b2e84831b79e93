using UnityEngine;

namespace Game
{
    public static partial class Host
    {
        /// <summary>
        /// The prefab of a player's helicopter that GameContent gives Network.Instantiate: the helicopter
        /// with its network view, the state sync and the sync's switch for the owner.
        /// </summary>
        public const string NetworkHelicopterPrefab = "Objects/Helicopters/Prefabs/Helicopter";

        static partial void RegisterNetworkPrefabs()
        {
            EngineHost.RegisterPrefab(NetworkHelicopterPrefab, root =>
            {
                root.AddComponent<NetworkView>();
                root.AddComponent<Helicopter>();
                root.AddComponent<NetworkRigidbody>();
                root.AddComponent<NetworkInit>();
            });
        }
    }
}
