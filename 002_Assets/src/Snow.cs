/*
 * Keeps a snow particle emitter placed at the camera, offset along the player helicopter's up and
 * forward axes by localPosition, and speeds up playback with flight speed.
 */
using UnityEngine;

public class Snow : UnityBehaviour
{
	public Vector3 localPosition;
	private bool Hooked;
	private Helicopter Mine;
	private Transform CamTrans;
	private ParticleSystem Snowing;

	protected override void Start()
	{
		InitHelicopter();
		Snowing = gameObject.GetComponent<ParticleSystem>();
		CamTrans = Camera.main.transform;
	}

	void Update()
	{
		if(!Hooked)
		{
			InitHelicopter();
			return;
		}

		Transform.position = CamTrans.position + Mine.Transform.up*localPosition.y + Mine.Transform.forward * localPosition.z;
		// Speed / 50 with a floor of 1, e.g. speed 150 gives 3x playback.
		Snowing.playbackSpeed = (Mine.Speed / 50f) < 1f ? 1f : (Mine.Speed / 50f);
	}

	private void InitHelicopter()
	{
		Mine = PlayerFactory.GetMineHelicopter();
		if (Mine != null)
		{
			Hooked = true;
			// Hooked stays false, with retries every frame, until a helicopter is found.
			gameObject.transform.parent = Mine.transform;
		}
	}
}
