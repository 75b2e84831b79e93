/*
 * Rocket impact detection, run each frame. A ray is cast from the current position along the
 * distance travelled since the last frame; on a hit it spawns an impact effect, hides the rocket's
 * parts, stops its rigidbody and damages a helicopter found on the struck object. After 10 seconds
 * the rocket destroys itself.
 */
using Assets.Scripts.Utils;
using UnityEngine;

public class RocketWeapon : Weapon
{
    private Vector3 PrevPosition;
  	private float lifeTime;

    void Start()
    {     
        lifeTime = 0f;   
        PrevPosition = Vector3.zero;
    }

    void Update()
    {
		lifeTime += Time.deltaTime;
		
		if(lifeTime > 10f)
			Destroy(gameObject);
		
        // Vector3.zero stands for no previous position, so on the first frame the step vector is
        // zero.
        if (PrevPosition == Vector3.zero)
        {
            PrevPosition = this.transform.position;
        }

        Vector3 pos = transform.position - PrevPosition;
        Ray ray = new Ray(transform.position, pos);
        RaycastHit hit;

        // The ray is twice the last step's length; a 3-unit step gives a 6-unit check, which at
        // constant speed reaches a full frame ahead.
        if (Physics.Raycast(ray, out hit, pos.magnitude * 2f, (int)LayerBitMask.ProjectileHitable))
        {
            GameObject tObject = (GameObject)Instantiate(Resources.Load("Prefabs/eff rocket_kill"));
            tObject.transform.position = hit.point;

            transform.FindChild("smoke").particleEmitter.emit = false;
            transform.FindChild("fire").renderer.enabled = false;
            transform.FindChild("rocket").renderer.enabled = false;
            rigidbody.velocity = Vector3.zero;

			// The bot component is checked first; HelicopterControl is looked up only when no bot
			// component is present.
			PlayerGameObject pObject = hit.transform.gameObject.GetComponent<HelicopterControlBot>();
			if (pObject != null) {
                pObject.makeDamage(damage, owner);
            }
			else {
				pObject = hit.transform.gameObject.GetComponent<HelicopterControl>();
				if (pObject != null) {
                	pObject.makeDamage(damage, owner);
            	}
			}
        }
        PrevPosition = transform.position;
    }
}
