using System;
using System.Collections.Generic;

namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts
{
	/// <summary>
	/// One set of control values of a helicopter, each between -1 and 1 when it comes from the player.
	/// A locked axis reads 0 whatever was set; the tutorials lock the axes they do not teach yet.
	/// </summary>
	public class HelicopterControlAxis
	{
		private readonly List<AxisLock> lockedAxes = new List<AxisLock>();
		private float forward;
		private float horizontal;
		private float rotation;
		private float vertical;

		public enum AxisLock
		{
			HorizontalAxis,
			VerticalAxis,
			ForwardAxis,
			RotationAxis
		}

		/// <summary>
		/// Share of the values that Calm takes away per second.
		/// </summary>
		public float CalmSpeed { get; set; }

		public float Forward
		{
			get { return lockedAxes.Contains(AxisLock.ForwardAxis) ? 0f : forward; }
			set { forward = value; }
		}

		public float Horizontal
		{
			get { return lockedAxes.Contains(AxisLock.HorizontalAxis) ? 0f : horizontal; }
			set { horizontal = value; }
		}

		public bool IsFireAutoAimingRocket { get; set; }

		public bool IsFireBullet { get; set; }

		public bool IsFireIRCM { get; set; }

		public bool IsFireRocket { get; set; }

		public float Rotation
		{
			get { return lockedAxes.Contains(AxisLock.RotationAxis) ? 0f : rotation; }
			set { rotation = value; }
		}

		public float Vertical
		{
			get { return lockedAxes.Contains(AxisLock.VerticalAxis) ? 0f : vertical; }
			set { vertical = value; }
		}

		public float VerticalCamera { get; set; }

		/// <summary>
		/// Brings the four axes back toward 0: at CalmSpeed 3 a push fades to a tenth in under a second.
		/// </summary>
		public void Calm(float deltaTime)
		{
			float factor = Math.Max(0f, 1f - CalmSpeed * deltaTime);
			forward *= factor;
			horizontal *= factor;
			rotation *= factor;
			vertical *= factor;
		}

		public void LockAllAxes(bool isLocked)
		{
			lockedAxes.Clear();
			if (isLocked)
			{
				lockedAxes.AddRange((AxisLock[])Enum.GetValues(typeof(AxisLock)));
			}
		}

		public void UnLockAllAxes()
		{
			lockedAxes.Clear();
		}

		public void UnLockAxis(AxisLock axis)
		{
			lockedAxes.Remove(axis);
		}
	}
}
