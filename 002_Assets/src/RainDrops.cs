/*
 * Animates rain layers. Each child transform, up to the number of Meshes, gets a mesh and
 * DropsMaterial and then falls along local y at its own speed, snapping back to its start after
 * its MaxDistances span. The root's local rotation follows the player helicopter's speed and
 * force, so the rain tilts with flight. Start pads Phase, MaxDistances and DropsSpeed with
 * defaults, so Update can index them for every layer.
 */
using UnityEngine;

public class RainDrops : UnityBehaviour
{
	private float DropsRotationX;
	private float DropsRotationZ;
	private Transform ThisTrans;
	
	private Helicopter Mine;

	private System.Collections.Generic.List<Transform> RainsTransFormes = new System.Collections.Generic.List<Transform>();
	private System.Collections.Generic.List<Vector3> InitialPositions = new System.Collections.Generic.List<Vector3>();
	public System.Collections.Generic.List<Mesh> Meshes = null;
	public Material DropsMaterial = null;
	public System.Collections.Generic.List<float> MaxDistances = null;
	public System.Collections.Generic.List<float> DropsSpeed = null;
	public System.Collections.Generic.List<float> Phase = null;


	public float GlobalSpeedModifyer = 1f;
	private float DefaultMaxDistane = 10f;
	private float DefaultSpeed = 10f;


	protected override void Start()
	{
		if (Meshes != null)
		{
			ThisTrans = gameObject.transform; 
			for (int I = 0; I < Meshes.Count; I++)
			{
				// Meshes beyond the child count are ignored.
				if (I >= gameObject.transform.childCount)
				{
					break;
				}

				// Expects Phase, MaxDistances and DropsSpeed to be assigned whenever Meshes is.
				if (I >= Phase.Count)
				{
					Phase.Add(0);					
				}

				if (I >= MaxDistances.Count)
				{
					MaxDistances.Add(DefaultMaxDistane);
				}

				if (I >= DropsSpeed.Count)
				{
					DropsSpeed.Add(DefaultSpeed);				
				}

				RainsTransFormes.Add(gameObject.transform.GetChild(I));				
				InitialPositions.Add(RainsTransFormes[I].localPosition);
				// Phase staggers the start, e.g. a phase of 0.5 with distance 10 starts 5 units
				// lower.
				RainsTransFormes[I].localPosition = new Vector3(RainsTransFormes[I].localPosition.x, RainsTransFormes[I].localPosition.y - Phase[I] * MaxDistances[I], RainsTransFormes[I].localPosition.z);

				MeshFilter meshFilter = RainsTransFormes[I].gameObject.AddComponent<MeshFilter>();
				meshFilter.mesh = Meshes[I];
				MeshRenderer renderer = RainsTransFormes[I].gameObject.AddComponent<MeshRenderer>();
				renderer.material = DropsMaterial;
			}
		}

		InitHelicopter();
	}

	private void InitHelicopter()
	{
		Mine = PlayerFactory.GetMineHelicopter();
	}

	protected override void Update()
	{		
		// Keeps retrying each frame until the helicopter exists.
		if (Mine == null)
		{
			InitHelicopter();
		}
		else
		{
			// E.g. speed 100 and Force.z 50 give 100 * 50 * 0.003 = 15 degrees, clamped to ±70.
			DropsRotationX = Mathf.Clamp(Mine.Speed * Mine.Force.z * 0.003f, -70, 70);
			DropsRotationZ = -Mathf.Clamp(Mine.Force.x, -60, 60);
			ThisTrans.localEulerAngles = new Vector3(DropsRotationX, 0, DropsRotationZ);
		}

		for (int I = 0; I < RainsTransFormes.Count; I++)
		{
			RainsTransFormes[I].localPosition = new Vector3(RainsTransFormes[I].localPosition.x, RainsTransFormes[I].localPosition.y - GlobalSpeedModifyer * Time.deltaTime * DropsSpeed[I], RainsTransFormes[I].localPosition.z);

			// The reset goes to the initial position, not the phase-shifted one, so the stagger
			// applies only to the first fall.
			if (RainsTransFormes[I].localPosition.y < (InitialPositions[I].y - MaxDistances[I]))
			{
				RainsTransFormes[I].localPosition = InitialPositions[I];
			}
		}
	}
}
