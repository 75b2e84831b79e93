/*
 * Parents the camera to a helicopter's camera anchor, Height units above and Distance units behind
 * it and facing the same way, then registers the camera with the model.
 */
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
using UnityUtils;

public class CameraThirdPerson : UnityBehaviour
{
	private const float Distance = 22f;
    private const float Height = 3.5f;

    private Transform target;

    public void Init(Helicopter helicopter)
	{
        target = helicopter.Model.CameraObjectTransform;
        Transform.parent = target;
        Transform.localPosition = new Vector3(0, Height, -Distance);
        Transform.localRotation = Quaternion.identity;

        helicopter.Model.SetCameraTransform(Transform);
    }
}
