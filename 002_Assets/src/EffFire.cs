/*
 * Plays a fire particle effect when Shoot is called, on HD-capable devices only. Update then
 * deactivates the emitter once its duration has run out.
 */
using UnityEngine;

public class EffFire : UnityBehaviour 
{
    protected ParticleSystem FireEmitter;
	
	float fireEffectCountDown;
    public virtual void Shoot() 
    {
        if(Version.IsHdCapable && FireEmitter != null)
        {
            FireEmitter.gameObject.active = true;
            fireEffectCountDown = FireEmitter.duration;
            FireEmitter.Play(true);
        }
	}
	// Use this for initialization
	protected override void Start () 
    {
        FireEmitter = transform.GetComponent<ParticleSystem>();
	
	}
	
	// Update is called once per frame
	void Update () 
    {    
		// The countdown keeps falling while the emitter is inactive, so any negative value just
		// means "finished".
		if(fireEffectCountDown < 0 && FireEmitter.gameObject.active)
		{			
			FireEmitter.gameObject.active = false;
		}
		else
		{
			fireEffectCountDown -= Time.deltaTime;
		}     	
	}
}
