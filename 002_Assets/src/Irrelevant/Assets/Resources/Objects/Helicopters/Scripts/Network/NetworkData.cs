/*
 * A plain snapshot of one helicopter's synced state. NetworkRigidbody fills one per received
 * update and copies the newest to build the interpolated state it applies.
 */
using UnityEngine;

namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.Network
{
	/// <summary>
	/// The data transferred between a client and the host.
	/// </summary>
	public class NetworkData
	{
		public Quaternion BodyRotation;
		public Vector3 CrossHairPoint;
		public bool IsFireBullet;
		public bool IsFireRocket;
		public Vector3 Position;
		public Quaternion Rotation;
		public float Timestamp;
		public short UserOrder;
		public bool Visible;

		public NetworkData()
		{
		}

		/// <summary>
		/// Copies every field. All of them are value types, so changing the copy leaves the source
		/// untouched.
		/// </summary>
		public NetworkData(NetworkData networkData)
		{
			BodyRotation = networkData.BodyRotation;
			CrossHairPoint = networkData.CrossHairPoint;
			IsFireBullet = networkData.IsFireBullet;
			IsFireRocket = networkData.IsFireRocket;
			Position = networkData.Position;
			Rotation = networkData.Rotation;
			UserOrder = networkData.UserOrder;
			Timestamp = networkData.Timestamp;		
			Visible = networkData.Visible;
		}
	}
}
