/*
 * Names remote calls as values 0 to 17 in declaration order, so inserting or reordering members
 * shifts every later value.
 */
namespace Assets.Scripts.Utils
{
    public enum RpcFunction
    {
        RpcAddScore,
        RpcSetGameInfo,
        RpcHit,
        RpcSpawn,
        RpcLoadLevel,
        RpcSendPing,
        RpcSendPong,
        RpcSynkRating,
        RpcShowHelicopterExplosion,
        RpcShowHelicopterWaterExplosion,
        RpcShowAutoAimingRockerExplosion,
        RpcRoundFinished,
        RpcStartRound,
        RpcSetHelicopterOptions,
        RpcAddChatMessage,
        RpcSendMenuChatMessage,
        /// <summary>
        /// Its casing differs, so its ToString text starts with "RPC".
        /// </summary>
        RPCInstantiateIRCM,
        RpcHelicopterInitializedOnServer
    }
}
