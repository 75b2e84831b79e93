/*
 * Moves nothing itself but checks each frame for a hit along the path the bullet covered since the
 * last frame. On a hit it shows an impact effect, damages a bot or player helicopter and destroys
 * the bullet. Any bullet still alive after 1.5 seconds is also destroyed.
 */
using Assets.Scripts.Utils;
using UnityEngine;

public class BulletWeapon : Weapon
{
    private Vector3 PrevPosition;
    private float lifeTime;
	void Start()
	{
		lifeTime = 0;
		PrevPosition = Vector3.zero;
	}
	void Update () 
	{
		lifeTime += Time.deltaTime;

		if(lifeTime > 1.5f)
		{
			Destroy(gameObject);
		}
		// A zero PrevPosition stands for "not yet recorded", so on the first frame the ray has
		// zero length.
		if(PrevPosition == Vector3.zero)
		{
			PrevPosition = transform.position;
		}
        Vector3 calc = (transform.position - PrevPosition);
        Ray r = new Ray(transform.position, calc);
		RaycastHit hit;
		// The ray reaches twice the last frame's travel, so a hit just ahead of the bullet is
		// caught before it passes through. The bullet is destroyed on any hit, even when the
		// collider belongs to neither helicopter type.
		if(Physics.Raycast(r, out hit, calc.magnitude * 2f, (int)LayerBitMask.ProjectileHitable))
		{
            ProjectileFactory.InstantiateBulletHitEffect(hit.point);
            PlayerGameObject target = hit.transform.gameObject.GetComponent<HelicopterControlBot>();
            if (target != null)
            {
                target.makeDamage(this.damage, base.owner);
            }
            else
            {
                target = hit.transform.gameObject.GetComponent<HelicopterControl>();
                if (target != null)
                {
                    target.makeDamage(this.damage, base.owner);
                }
            }
            Destroy(base.gameObject);
		}
		PrevPosition = transform.position;
	}
}
