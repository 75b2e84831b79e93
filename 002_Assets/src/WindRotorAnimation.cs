/*
 * Spins the child wind_rotor about the down axis at 30 degrees per second. Each rotor starts from
 * a random angle between 0 and 120 degrees, so several rotors start out of step.
 */
using UnityEngine;

public class WindRotorAnimation : UnityBehaviour {
    private const float RotationSpeedInDegreesPerSeconds = 30.0f;

    private Transform rotorTransform;

	private readonly Vector3 axisToRotateAround = Vector3.down;

	protected override void Start()
	{
	    rotorTransform = transform.FindChild("wind_rotor");
	    rotorTransform.Rotate(axisToRotateAround, UnityEngine.Random.value * 120f);        
	}

	protected override void Update()
    {
        rotorTransform.Rotate(axisToRotateAround, RotationSpeedInDegreesPerSeconds * Time.deltaTime);
    }
}
