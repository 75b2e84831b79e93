using System;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Debug;
using UnityEngine;

/// <summary>
/// Base of the game's scripts. It declares the engine messages as overridable methods, caches the
/// components the scripts use most, sends the game's remote calls and writes the log.
/// </summary>
public class UnityBehaviour : MonoBehaviour
{
    private Transform cachedTransform;
    private AudioSource cachedAudio;
    private Animation cachedAnimation;
    private NetworkView cachedNetworkView;

    /// <summary>
    /// The object's transform, looked up once.
    /// </summary>
    public Transform Transform
    {
        get { return cachedTransform ?? (cachedTransform = transform); }
    }

    /// <summary>
    /// The object's audio source; null until one is added.
    /// </summary>
    public AudioSource Audio
    {
        get { return cachedAudio != null ? cachedAudio : (cachedAudio = GetComponent<AudioSource>()); }
    }

    /// <summary>
    /// The object's animation; null when it has none.
    /// </summary>
    public Animation Animation
    {
        get { return cachedAnimation != null ? cachedAnimation : (cachedAnimation = GetComponent<Animation>()); }
    }

    /// <summary>
    /// The object's network view; null when it has none.
    /// </summary>
    public NetworkView NetworkView
    {
        get { return cachedNetworkView != null ? cachedNetworkView : (cachedNetworkView = GetComponent<NetworkView>()); }
    }

    /// <summary>
    /// Whether the script is updated.
    /// </summary>
    public bool Enabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    /// <summary>
    /// True while this program is a server or a connected client.
    /// </summary>
    private static bool IsConnected
    {
        get { return Network.isServer || Network.isClient; }
    }

    /// <summary>
    /// Instantiates the prefab and returns its component of type T.
    /// </summary>
    public static T InstantiateComponent<T>(UnityEngine.Object prefab) where T : Component
    {
        return ((GameObject)Instantiate(prefab)).GetComponent<T>();
    }

    /// <summary>
    /// Sets the active flag of the object and of every object below it.
    /// </summary>
    public static void SetActiveWithAllChild(GameObject gameObject, bool active)
    {
        SetActiveWithAllChild(gameObject.transform, active);
    }

    /// <summary>
    /// Sets the active flag of the transform's object and of every object below it.
    /// </summary>
    public static void SetActiveWithAllChild(Transform transform, bool active)
    {
        transform.gameObject.active = active;
        foreach (Transform child in transform)
        {
            SetActiveWithAllChild(child, active);
        }
    }

    public static void WriteToLog(string message)
    {
        UnityEngine.Debug.Log(message);
    }

    public static void WriteToLog(string message, string tag)
    {
        UnityEngine.Debug.Log(string.Format("[{0}] {1}", tag, message));
    }

    /// <summary>
    /// The game passes no tag here.
    /// </summary>
    public static void WriteToLog(string message, DebugTag tag)
    {
        WriteToLog(message);
    }

    /// <summary>
    /// Logs an exception caught by the game.
    /// </summary>
    public static void ProcessException(string message, string stackTrace)
    {
        UnityEngine.Debug.LogError(message + Environment.NewLine + stackTrace);
    }

    /// <summary>
    /// Calls the function on every peer, this one included. Returns false without calling anything
    /// when there is no network; the callers then call the function locally.
    /// </summary>
    public bool RpcCall(RpcFunction function, params object[] args)
    {
        return SendRpc(function, RPCMode.All, args);
    }

    /// <summary>
    /// Calls the function on one peer. Returns false when there is no network.
    /// </summary>
    public bool RpcCall(RpcFunction function, NetworkPlayer target, params object[] args)
    {
        if (!IsConnected || NetworkView == null)
        {
            return false;
        }

        NetworkView.RPC(function.ToString(), target, args ?? new object[0]);
        return true;
    }

    /// <summary>
    /// Calls the function on every peer, and on peers that join later. Returns false when there is
    /// no network.
    /// </summary>
    public bool RpcBufferedCall(RpcFunction function, params object[] args)
    {
        return SendRpc(function, RPCMode.AllBuffered, args);
    }

    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {
    }

    protected virtual void Update()
    {
    }

    protected virtual void OnApplicationQuit()
    {
    }

    protected virtual void OnCollisionEnter(Collision collision)
    {
    }

    protected virtual void OnCollisionStay(Collision collision)
    {
    }

    protected virtual void OnConnectedToServer()
    {
    }

    protected virtual void OnFailedToConnect(NetworkConnectionError error)
    {
    }

    protected virtual void OnFailedToConnectToMasterServer(NetworkConnectionError info)
    {
    }

    protected virtual void OnMasterServerEvent(MasterServerEvent masterServerEvent)
    {
    }

    protected virtual void OnNetworkInstantiate(NetworkMessageInfo msg)
    {
    }

    protected virtual void OnPlayerConnected(NetworkPlayer player)
    {
    }

    protected virtual void OnPlayerDisconnected(NetworkPlayer player)
    {
    }

    protected virtual void OnServerInitialized(NetworkPlayer player)
    {
    }

    private bool SendRpc(RpcFunction function, RPCMode mode, object[] args)
    {
        if (!IsConnected || NetworkView == null)
        {
            return false;
        }

        NetworkView.RPC(function.ToString(), mode, args ?? new object[0]);
        return true;
    }
}
