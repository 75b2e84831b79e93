/*
 * Recognises one- and two-leg swipes from touch input and turns them into helicopter control
 * commands. Update feeds each touch to a state machine. A touch that begins in the central zone
 * enters PreFirst, and moving over 75 pixels along a cardinal direction picks the first leg. A
 * turn away from that direction enters Second, and lifting the finger runs the matched behaviours.
 * Each behaviour writes the player helicopter's control axis, sets its Energy to 0 and may raise a
 * slide event. Behaviours run only when Energy is within 0.01 of MaxEnergy, and a gesture not
 * finished within one second is dropped.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Utils;
using UnityEngine;

internal class GuiSlideAnalyser
{
	private delegate void SlideBehavior();
	
	private class SlideEvent {
		public SlideBehavior Behavior;
		public Vector2 Vector;
	}
	
	private enum SlideState
	{
		None,
		PreFirst,
		First,
		Second
	}
	
	/// <summary>
	/// Compared against touch positions in pixels; the down slide also uses it as the raycast
	/// length in world units.
	/// </summary>
	private const float MinSlideDistance = 75f;

	private const float SlideTime = 1f;

	private Vector2 beginSlide;

	private Vector2 middleSlide;

	private Vector2 endSlide;

	/// <summary>
	/// After PreFirst only this finger drives the gesture; other touches are ignored outside the
	/// None state.
	/// </summary>
	private int fingerId;

	private SlideState state;

	private List<SlideEvent> slides;

	private SlideEvent firstSlide;

	private float slideTimer;

	public event EventHandler SlideLeft;

	public event EventHandler SlideRight;

	public event EventHandler SlideDown;

	public event EventHandler SlideUp;

	public bool Enabled;

	public GuiSlideAnalyser()
	{
		this.state = SlideState.None;
		// The order is left, right, down, up. With CompareVectors' threshold, at most one entry
		// can match any direction.
		this.slides = new List<SlideEvent>
		{
			new SlideEvent{Vector = -Vector2.right, Behavior = delegate
			{
				Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();
				mineHelicopter.PhysicsControlAxis.CalmSpeed = 3f;
				// Example: MaxSpeed 160 gives Rotation -20, so faster helicopters get a smaller
				// rotation per slide.
				mineHelicopter.PhysicsControlAxis.Rotation = -3200f / mineHelicopter.HelicopterInfo.MaxSpeed;
				mineHelicopter.HelicopterInfo.Energy = 0f;
				if (this.SlideLeft != null)
				{
					this.SlideLeft(this, new EventArgs());
				}
			}},
			new SlideEvent{Vector = Vector2.right, Behavior = delegate
			{
				Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();
				mineHelicopter.PhysicsControlAxis.CalmSpeed = 3f;
				mineHelicopter.PhysicsControlAxis.Rotation = 3200f / mineHelicopter.HelicopterInfo.MaxSpeed;
				mineHelicopter.HelicopterInfo.Energy = 0f;
				if (this.SlideRight != null)
				{
					this.SlideRight(this, new EventArgs());
				}
			}},
			new SlideEvent{Vector = -Vector2.up, Behavior = delegate
			{
				Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();
				RaycastHit raycastHit;
				bool noGroundBelow = true;
				// The water-layer mask limits the ground check to layer 4; only ground within
				// MinSlideDistance below the body counts.
				if(Physics.Raycast(mineHelicopter.Model.Body.position,Vector3.down, out raycastHit,MinSlideDistance,(int)LayerBitMask.Water))
				{
					mineHelicopter.PhysicsControlAxis.CalmSpeed = 3f;
					// Descent scales with ground distance: a hit 37.5 below gives Vertical -3.5.
					// SlideDown is raised only when no ground is found.
					mineHelicopter.PhysicsControlAxis.Vertical = -raycastHit.distance*7/MinSlideDistance;
					mineHelicopter.HelicopterInfo.Energy = 0f;
					noGroundBelow = false;
				}
				if(noGroundBelow)
				{
					mineHelicopter.PhysicsControlAxis.CalmSpeed = 3f;
					mineHelicopter.PhysicsControlAxis.Vertical = -10f;
					mineHelicopter.HelicopterInfo.Energy = 0f;
					if (this.SlideDown != null)
					{
						this.SlideDown(this, new EventArgs());
					}
				}				
			}},
			new SlideEvent{Vector = Vector2.up, Behavior = delegate
			{
				Helicopter mineHelicopter = PlayerFactory.GetMineHelicopter();
				mineHelicopter.PhysicsControlAxis.CalmSpeed = 3f;
				mineHelicopter.PhysicsControlAxis.Vertical = 10f;
				mineHelicopter.HelicopterInfo.Energy = 0f;
				if (this.SlideUp != null)
				{
					this.SlideUp(this, new EventArgs());
				}
			}}
		};
	}

	public void Update()
	{
		if (!this.Enabled)
		{
			return;
		}
		// Touches are processed before the timer check, so a gesture that ends in the frame its
		// time runs out still fires.
		foreach (Touch touch in Input.touches)
		{
			switch (this.state)
			{
			case SlideState.None:
				this.UpdateNoneState(touch);
				break;
			case SlideState.PreFirst:
				this.UpdatePreFirstState(touch);
				break;
			case SlideState.First:
				this.UpdateFirstState(touch);
				break;
			case SlideState.Second:
				this.UpdateSecondState(touch);
				break;
			}
		}
		if (this.state != SlideState.None)
		{
			// The timer starts at the touch that began the gesture, so both legs must end within
			// SlideTime.
			this.slideTimer += Time.deltaTime;
			if (this.slideTimer > SlideTime)
			{
				this.state = SlideState.None;
				this.slideTimer = 0f;
			}
		}
	}

	private void UpdateSecondState(Touch touch)
	{
		if (touch.phase == TouchPhase.Ended && touch.fingerId == this.fingerId)
		{
			this.state = SlideState.None;
			this.endSlide = touch.position;
			bool slideMatched = false;
			// The second leg is measured from the last point that still followed the first
			// direction.
			if (Vector2.Distance(this.middleSlide, this.endSlide) > MinSlideDistance)
			{
				Vector2 vector = (this.endSlide - this.middleSlide).normalized;
				foreach (SlideEvent current in this.slides)
				{
					if (GuiSlideAnalyser.CompareVectors(vector, current.Vector))
					{
						slideMatched = true;
						HelicopterInfo helicopterInfo = PlayerFactory.GetMineHelicopter().HelicopterInfo;
						// Energy is checked once; the first behaviour zeroes it, but the second
						// behaviour still runs.
						if (Mathf.Abs(helicopterInfo.Energy - helicopterInfo.MaxEnergy) < 0.01f)
						{
							this.firstSlide.Behavior();
							current.Behavior();
						}
						break;
					}
				}
			}
			// A second leg that is too short or off-axis still fires the first leg alone.
			if (!slideMatched)
			{
				HelicopterInfo helicopterInfo2 = PlayerFactory.GetMineHelicopter().HelicopterInfo;
				if (Mathf.Abs(helicopterInfo2.Energy - helicopterInfo2.MaxEnergy) < 0.01f)
				{
					this.firstSlide.Behavior();
				}
			}
		}
	}

	private void UpdateFirstState(Touch touch)
	{
		if (touch.phase == TouchPhase.Moved && touch.fingerId == this.fingerId)
		{
			Vector2 v = (touch.position - this.beginSlide).normalized;
			if (GuiSlideAnalyser.CompareVectors(this.firstSlide.Vector, v))
			{
				// Only moves that keep the first direction advance middleSlide. The first move
				// that does not switches to Second without recording its position.
				this.middleSlide = touch.position;
			}
			else
			{
				this.state = SlideState.Second;
			}
		}
		if (touch.phase == TouchPhase.Ended && touch.fingerId == this.fingerId)
		{
			HelicopterInfo helicopterInfo = PlayerFactory.GetMineHelicopter().HelicopterInfo;
			if (Mathf.Abs(helicopterInfo.Energy - helicopterInfo.MaxEnergy) < 0.01f)
			{
				this.firstSlide.Behavior();
			}
			this.state = SlideState.None;
		}
	}

	private void UpdatePreFirstState(Touch touch)
	{
		if (touch.phase == TouchPhase.Moved && touch.fingerId == this.fingerId)
		{
			this.middleSlide = touch.position;
			// Distance is measured from the start point, so small moves add up until the 75-pixel
			// threshold is crossed.
			if (Vector2.Distance(this.beginSlide, this.middleSlide) > MinSlideDistance)
			{
				bool directionMatched = false;
				Vector2 vector = (this.middleSlide - this.beginSlide).normalized;
				foreach (SlideEvent current in this.slides)
				{
					if (GuiSlideAnalyser.CompareVectors(vector, current.Vector))
					{
						this.firstSlide = current;
						this.state = SlideState.First;
						directionMatched = true;
						break;
					}
				}
				// A long move toward a diagonal matches no direction and abandons the gesture.
				if (!directionMatched)
				{
					this.state = SlideState.None;
				}
			}
		}
		if (touch.phase == TouchPhase.Ended && touch.fingerId == this.fingerId)
		{
			this.state = SlideState.None;
		}
	}

	private void UpdateNoneState(Touch touch)
	{
		if (touch.phase == TouchPhase.Began && GuiSlideAnalyser.CheckZone(touch.position))
		{
			this.state = SlideState.PreFirst;
			this.beginSlide = touch.position;
			this.fingerId = touch.fingerId;
			this.slideTimer = 0f;
		}
	}

	private static bool CheckZone(Vector2 point)
	{
		// Example: on 1920x1080, a gesture can start within 378 pixels of the centre, or within
		// 320.64 pixels horizontally of the vertical centre line.
		Vector2 center = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
		float maxDistanceFromCenter = Screen.height * 0.35f;
		float maxDistanceFromCenterLine = Screen.width * 0.167f;
		return Vector2.Distance(point, center) < maxDistanceFromCenter || Mathf.Abs(center.x - point.x) < maxDistanceFromCenterLine;
	}

	private static bool CompareVectors(Vector2 a, Vector2 b)
	{
		// For unit vectors this accepts angles under about 44 degrees, so the four cones never
		// overlap and leave a gap of roughly 2 degrees at each diagonal. A zero vector, from
		// normalising no motion, is at distance 1 from every direction and never matches.
		return Vector2.Distance(a, b) < 0.75f;
	}
}
