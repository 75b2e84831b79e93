/*
 * Scrolls the material's _MainTex and _LightMap textures in opposite directions each frame, by
 * speedX and speedY per second.
 */
using UnityEngine;

public class WaterAnimation : MonoBehaviour
{
	public Vector2 offset1;
	public Vector2 offset2;
	public float speedX = 0.02f;
	public float speedY = 0.02f;
	private Material material;

	private void Start()
	{
		// Start resets both offsets to zero, so values set in the inspector are discarded.
		offset1 = Vector2.zero;
		offset2 = Vector2.zero;
		material = renderer.material;
	}

	private void Update()
	{
		offset1.x += (Time.deltaTime * speedX);
		offset1.y += (Time.deltaTime * speedY);
		offset2.x -= (Time.deltaTime * speedX);
		offset2.y -= (Time.deltaTime * speedY);

		this.material.SetTextureOffset("_MainTex",offset1);
		this.material.SetTextureOffset("_LightMap",offset2);
	}
}
