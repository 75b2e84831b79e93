/*
 * Synchronizes a helicopter through the network view's serialization callback. When writing, the
 * local helicopter's state goes into the stream. When reading, a timestamped NetworkData snapshot
 * is inserted at the front of networkDatas, which holds at most ten. Update chases the newest
 * position with a capped velocity and blends rotation from the two newest samples. A jump of 400
 * units or more counts as a respawn. The static last-activity time is shared by every instance and
 * drives the client-side inactivity and ping check. The field order written and read must match
 * exactly.
 */
using System.Collections.Generic;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.Network;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// Synchronizes helicopters between a client and a host.
/// </summary>
public class NetworkRigidbody : UnityBehaviour
{
    /// <summary>
    /// Newest sample first; the list never grows past ten because each insert is followed by
    /// ClearOldDatas.
    /// </summary>
    private readonly List<NetworkData> networkDatas = new List<NetworkData>();
    /// <summary>
    /// Used both as seconds of silence before inactivity and as the list size cap.
    /// </summary>
    public const int InactiveTimeout = 10;
    /// <summary>
    /// Static and shared by every instance. It stays 0 until the first update arrives, so
    /// IsInactive reports false before then.
    /// </summary>
    private static double lastNetworkActivityTime;
    private Helicopter h;

	private static readonly ActionTimer<NetworkPlayer> TimerSendPing =
		new ActionTimer<NetworkPlayer>(PlayerFactory.SendPing, 1);

	/// <summary>
	/// Gets a value indicating whether this instance is inactive.
	/// </summary>
	/// <value><c>true</c> if this instance is inactive; otherwise, <c>false</c>.</value>
	public static bool IsInactive
	{
		get
		{
			// A running server is never inactive.
			if (NetworkManager.IsServerStarted || lastNetworkActivityTime <= 0d)
			{
				return false;
			}

			// With last activity at 100 s, reading at 106 s ticks the ping timer but still returns
			// false, and at 111 s returns true. Each read ticks the timer by the frame delta, so
			// reading it several times a frame speeds up pinging.
			double inactiveTime = Network.time - lastNetworkActivityTime;
			if (inactiveTime > 5d)
			{
				TimerSendPing.Tick(Network.player, Time.deltaTime);
			}

			return inactiveTime > InactiveTimeout;
		}
	}

    private Helicopter Helicopter
    {
        // Looks up the component once and then reuses it.
        get { return h != null ? h : (h = GetComponent<Helicopter>()); }
    }

	public static void SetNetworkActivity()
	{
		lastNetworkActivityTime = Network.time;
	}

    protected void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
    {
        if (stream.isWriting)
        {
            if (Helicopter != null)
            {
                SendDataToServer(stream, Helicopter);
            }
        }
        else
        {				
			// Recorded before parsing, on every received update.
			SetHelicopterActivity(Time.time);
			
            NetworkData networkData = ReadDataFromRemoteClient(stream, info);
			SetNetworkActivity();

			// always insert the the newest data in networkDatas
			networkDatas.Insert(0, networkData);
            ClearOldDatas();
        }
    }

    protected override void Update()
    {
        if (networkDatas.Count >= 2)
        {
            NetworkData from = networkDatas[0];
            NetworkData to = networkDatas[1];
            NetworkData lerp = new NetworkData(from);

            // t is 0 until one sample interval has passed since the newest. With samples at 9.9
            // and 10.0 and now 10.15, t = 0.05/0.1 + 0.15/0.1 - ... precisely 1.5 - 1 = 0.5.
            // Unity's Slerp and Lerp clamp it, so values above 1 give the newest rotation.
            double diff = from.Timestamp - to.Timestamp;
            float t = 0;
            // Guards against dividing by a near-zero interval; equal timestamps leave t at 0, the
            // older sample's rotation.
            if (diff > 0.0001)
            {
                t = Mathf.Max(0, (float)((Network.time - from.Timestamp) / diff - 1));
            }

            if (!IsHelicopterRespawned(from.Position - Helicopter.Transform.position))
            {
                Vector3 diffPosition = from.Position - Helicopter.Transform.position;
            	// Uses d = a·t²/2 over 0.2 s, so acceleration is 50 times the distance still
            	// uncovered at the current speed. A 10-unit gap at speed 20 leaves 6 units, giving
            	// 300. At 0.02 s per frame, speed becomes 26 and the step is 0.52 units.
            	float accelerationAddition = diffPosition.magnitude - Helicopter.ExtrapolationVelocity*0.2f;
                float acceleration = 2*accelerationAddition/(0.2f*0.2f);

                Helicopter.ExtrapolationVelocity += acceleration*Time.deltaTime;
                Helicopter.ExtrapolationVelocity = Mathf.Clamp(Helicopter.ExtrapolationVelocity, 0, 1000f);

                // A zero gap normalizes to zero, so the helicopter does not move.
                diffPosition = diffPosition.normalized * Helicopter.ExtrapolationVelocity * Time.deltaTime;
                lerp.Position = Helicopter.Transform.position + diffPosition;
                // The older sample goes in as "from", and as "to" a copy of the newest with the
                // chased position, so position is set directly and only rotation, body rotation
                // and crosshair are blended.
                SetHelicopterData(to, lerp, t);
            }
            else
            {
                // Teleports to the newest position and empties the buffer, so interpolation waits
                // for two fresh samples.
                HelicopterRespawn(from.Position);
            }
        }
    }

    private static bool IsHelicopterRespawned(Vector3 forward)
    {
        // 160000 is 400 squared, so a gap of 400 units or more counts as a respawn.
        return forward.sqrMagnitude >= 160000f;
    }

    private static NetworkData ReadDataFromRemoteClient(BitStream stream, NetworkMessageInfo info)
    {
        Vector3 position = Vector3.zero;
        Vector3 crossHairPoint = Vector3.zero;
        Quaternion rotation = Quaternion.identity;
        Quaternion bodyRotation = Quaternion.identity;

        var visible = false;
        short userOrder = 0;
        var isFireBullet = false;
        var isFireRocket = false;

        // Reads in the same order SendDataToServer writes; any change must be made in both.
        stream.Serialize(ref position);
        stream.Serialize(ref crossHairPoint);
        stream.Serialize(ref rotation);
        stream.Serialize(ref bodyRotation);
        stream.Serialize(ref userOrder);
        stream.Serialize(ref isFireBullet);
        stream.Serialize(ref isFireRocket);
        stream.Serialize(ref visible);

        // The message's send time becomes the sample timestamp that Update uses to time
        // interpolation.
        return new NetworkData
        {
            Timestamp = (float)info.timestamp,
            Position = position,
            Rotation = rotation,
            BodyRotation = bodyRotation,
            UserOrder = userOrder,
            IsFireBullet = isFireBullet,
            IsFireRocket = isFireRocket,
            CrossHairPoint = crossHairPoint,
            Visible = visible
        };
    }

    private static void SendDataToServer(BitStream stream, Helicopter helicopter)
    {
        Vector3 position = helicopter.Transform.position;
        // Without a Model, defaults are sent: zero crosshair, identity body rotation and not
        // visible.
        Vector3 crossHairPoint = helicopter.Model != null ? helicopter.Model.CrossHairPoint : Vector3.zero;
        Quaternion rotation = helicopter.Transform.rotation;
        Quaternion bodyRotation = helicopter.Model != null
                                          ? helicopter.Model.BodyObject.localRotation
                                          : Quaternion.identity;
        bool visible = helicopter.Model != null ? helicopter.Model.Visible : false;
        // The cast to short truncates user ids outside the short range.
        var userOrder = (short)helicopter.UserId;
        bool isFireBullet = helicopter.IsFireBullet;
        bool isFireRocket = helicopter.IsFireRocket;

        stream.Serialize(ref position);
        stream.Serialize(ref crossHairPoint);
        stream.Serialize(ref rotation);
        stream.Serialize(ref bodyRotation);
        stream.Serialize(ref userOrder);
        stream.Serialize(ref isFireBullet);
        stream.Serialize(ref isFireRocket);
        stream.Serialize(ref visible);        
    }

    private void ClearOldDatas()
    {
		// Only one entry is removed because exactly one is inserted per read, which keeps the
		// count at ten.
		if (networkDatas.Count > InactiveTimeout)
        {
			networkDatas.RemoveAt(InactiveTimeout);
        }
    }

    private void HelicopterRespawn(Vector3 position)
    {
        if (Helicopter.Model != null)
        {
            Helicopter.Model.Respawn();
            // The helicopter stays hidden after a respawn until a later sample marked visible is
            // applied.
            Helicopter.Model.Visible = false;
        }
        Helicopter.Transform.position = position;
        networkDatas.Clear();
    }

    private void SetHelicopterActivity(float lastActivityTime)
    {
        if (Helicopter != null)
        {
            Helicopter.SetHelicopterActivity(lastActivityTime);
        }
    }

    private void SetHelicopterData(NetworkData from, NetworkData to, float t)
    {
        // A change from hidden to visible between the two samples is handled as a respawn at the
        // newest position, not interpolated from where it was hidden.
        if (!from.Visible && to.Visible)
        {
            HelicopterRespawn(to.Position);
        }
        else
        {
            Helicopter.UserId = to.UserOrder;
            Helicopter.IsFireBullet = to.IsFireBullet;
            Helicopter.IsFireRocket = to.IsFireRocket;
            Helicopter.Transform.position = to.Position;
            Helicopter.Transform.rotation = Quaternion.Slerp(from.Rotation, to.Rotation, t);

            if (Helicopter.Model != null)
            {
                Helicopter.Model.BodyObject.localRotation = Quaternion.Slerp(from.BodyRotation, to.BodyRotation, t);
                Helicopter.Model.CrossHairPoint = Vector3.Lerp(from.CrossHairPoint, to.CrossHairPoint, t);
                Helicopter.Model.Visible = to.Visible;
            }
        }
    }
}
