/*
 * Adds a tail to the pooled client rocket that turns toward the camera and widens with distance,
 * so it stays visible far away. Enable, Disable and PrepareDeath keep the tail's visibility and
 * scale in step with the base rocket's life cycle.
 */
using UnityEngine;

public class Rocket : ClientProjectileBase 
{
	private const float MaxWidth = 0.5f;
	private const float MinWidth = 0.2f;
	/// <summary>
	/// This is a squared distance, compared against sqrMagnitude; it matches 250 units.
	/// </summary>
	private const float MaxDistance = 62500;
	private GameObject tailObject;
	private Vector3 tailScale;

	public override void Disable()
	{
		base.Disable();
		tailObject.active = false;
	}

	public override void Enable(Vector3 position, Vector3 forward)
	{
		base.Enable(position, forward);
		tailObject.active = true;
	}

	protected override void Start()
	{
		base.Start();
		BodyTransform = Transform.FindChild("body");
		BodyObject = BodyTransform.gameObject;
		
		// BodyTransform is reused here, so after Start it points at the tail, while BodyObject
		// still holds the body.
		BodyTransform = Transform.FindChild("tail");
		tailObject = BodyTransform.gameObject;
		tailScale = BodyTransform.localScale;
		BodyTransform.localScale = tailScale*MinWidth;
	}

	protected override void Update()
	{
		Vector3 directionToCamera = (CameraTransform.position - Transform.position).normalized;
		// The rotated forward is used as the up axis of the tail's local rotation, turning the
		// tail's face toward the camera.
		Vector3 newForward = Vector3.RotateTowards(Transform.forward, directionToCamera, Mathf.PI / 2, 0);
		BodyTransform.localRotation = Quaternion.LookRotation(Vector3.forward, newForward);
		float diffSqr = (CameraTransform.position - Transform.position).sqrMagnitude;
		// The width grows linearly with squared distance. For example, a camera 125 units away
		// gives 15625 / 62500 = 0.25, so the multiplier is 0.2 + 0.25 * 0.3 = 0.275.
		float multiply = MinWidth + Mathf.Clamp01(diffSqr / MaxDistance) * (MaxWidth - MinWidth);
		BodyTransform.localScale = tailScale * multiply;

		base.Update();
	}

	protected override void PrepareDeath()
	{
		base.PrepareDeath();
		BodyTransform.localScale = tailScale * MinWidth;
	}
}
