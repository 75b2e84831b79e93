using UnityEngine;

/// <summary>
/// The class removes the initial interpolation when an helicopter is spawned.
/// </summary>
public class NetworkInit : UnityBehaviour
{
	/// <summary>
	/// Only the owner drives its own physics; remote copies are moved by NetworkRigidbody instead,
	/// so it is turned on only for them.
	/// </summary>
	protected override void OnNetworkInstantiate(NetworkMessageInfo msg)
	{        
		var networkRigidbody = GetComponent<NetworkRigidbody>();
		networkRigidbody.enabled = !networkView.isMine;
	}
}
