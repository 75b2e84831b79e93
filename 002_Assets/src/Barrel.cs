/*
 * Throws an exploding barrel into the air and lets it chain-explode other barrels. Start leaves
 * the component disabled, so Update runs only after Explode turns it on. Explode fires the
 * Exploded event, picks a random launch velocity and spin, and starts the smoke particles. On the
 * server it sends that motion to every peer through ServerCalculates. Each frame Update sweeps
 * ahead for hits, moves and spins the barrel, and after emissionTimeOut stops the particles where
 * they are.
 */
using Assets.Scripts.Utils;
using UnityEngine;

public class Barrel : UnityBehaviour
{
    public float emissionTimeOut = 2f;
    public float UpForce=1;
    public float DownForce=1;
    public delegate void ExplosionEvent(Barrel b, int hitPlayerId);
    public event ExplosionEvent Exploded;
    private Vector3 velocity;
    private Vector3 angularVelocity;
    private RaycastHit barrelStepHit;
    public bool destroyAfterExplode=true;
    public GameObject explosionPrefab;
    private bool isExploded;
    private int hitOwner;
    public int HitOwner { get { return hitOwner; } set { hitOwner = value; } }
    private Transform ParticleSystemTransform;
    private ParticleSystem particleSystem;
    private Vector3 ParticleSystemStopPosition;
    private int hitPoints=1;
    private int HitPoints { get { return hitPoints; } set { hitPoints = value; } }
    public int Id { get; set; }
    /// <summary>
    /// Damage is subtracted only while HitPoints is positive, so a barrel already at zero ignores
    /// later hits. With the default of 1 point, any damage of 1 or more explodes it on the first
    /// hit.
    /// </summary>
    public void Hit(int playerId, int damage)
    {
        if(HitPoints <= 0)
        {
            return;
        }
        HitPoints -= damage;
        if(HitPoints <=0)
        {
            Explode(playerId);
        }
    }
    protected override void OnCollisionEnter(Collision collisionInfo)
    {
        int layer = collisionInfo.collider.gameObject.layer;
		// Helicopter-layer colliders sit three parents below the Helicopter component; the
		// helicopter's user id is blamed for the blast.
		if(layer == (int)Layer.Helicopter)
        {
            Transform parent =  collisionInfo.collider.gameObject.transform.parent;
            if(parent != null)
            {
                Transform grandparent = parent.parent;
                if(grandparent != null)
                {
                    Transform helicopterRoot = grandparent.parent;
                    if(helicopterRoot != null)
                    {
                        Helicopter h = helicopterRoot.gameObject.GetComponent<Helicopter>();
                        // isExploded is checked here because Explode itself does not guard against
                        // being called again.
                        if(h != null && !isExploded)
                        {
                            Explode(h.UserId);
                        }
                    }
                }
            }
		}
		else if (layer == (int)Layer.Explosion)
		{
			var expl = collisionInfo.collider.gameObject.GetComponent<ExplosionNew>();
			if (expl != null && !isExploded)
			{
				Explode(expl.PlayerId);
			}
		} 
    }
    /// <summary>
    /// Handles whatever Update's sphere cast found in the barrel's path this frame.
    /// </summary>
    private void RayCastHit(RaycastHit rayCastHit)
    {
        int layer = rayCastHit.collider.gameObject.layer;
		// On the water layer the barrel hides itself, stops updating and is destroyed after 5 seconds.
		if (layer == (int)Layer.Water)
        {
            Destroy(gameObject, 5f);
            base.enabled = false;
            base.renderer.enabled = false;
            particleSystem.Stop();
        }
		else if (layer == (int)Layer.Barrel)
        {//others barrels...
            Barrel barrel = rayCastHit.collider.gameObject.GetComponent<Barrel>();
            if(barrel != null)
            {//others barrels...
                // A chained explosion credits this barrel's owner, so the player who set off the
                // first barrel is reported for every barrel it reaches.
                if (!(barrel.isExploded) )
                {
                    barrel.Explode(hitOwner);
                }
            }
        }
    }
    /// <summary>
    /// Disabling the component here keeps Update idle until Explode enables it. Child 0 must hold
    /// the particle system, and it stays inactive until the explosion.
    /// </summary>
    protected override void Start()
    {
        name = "Barrel";
        gameObject.layer = (int)Layer.Barrel;
        base.enabled = false;
        ParticleSystemTransform = Transform.GetChild(0);
        ParticleSystemTransform.gameObject.active = false;
        particleSystem = ParticleSystemTransform.gameObject.GetComponent<ParticleSystem>();
    }
    /// <summary>
    /// Callers check isExploded before calling. The event is raised before the random motion is
    /// chosen, with HitOwner already set to PlayerId.
    /// </summary>
    public void Explode(int PlayerId)
    {
        isExploded = true;
        hitPoints = 0;
        hitOwner = PlayerId;
        base.enabled = true;
        if (Exploded != null)
        {
            Exploded(this, HitOwner);
        }
        angularVelocity = new Vector3(Random.value, Random.value, Random.value);
        // The horizontal components fall in [-UpForce, UpForce) and the vertical one is exactly
        // UpForce. For example, with UpForce 1 and Random.value 0.25, x = (0.5 - 1) * 1 = -0.5.
        velocity = new Vector3((2 * Random.value - 1) * UpForce, UpForce, (2 * Random.value - 1) * UpForce);
        ParticleSystemTransform.gameObject.active = true;
        particleSystem.Play();
        // Every peer rolls its own random motion, so the server's values are broadcast to make all
        // peers agree.
        if (Network.isServer)
        {
            networkView.RPC("ServerCalculates", RPCMode.All, Transform.position, velocity, angularVelocity);
        }
    }
    [RPC]
    public void ServerCalculates(Vector3 position, Vector3 velocity, Vector3 angularVelocity)
    {
        // Only clients take the server's values; the server keeps the ones it just computed.
        if (Network.isClient)
        {
            Transform.position = position;
            this.velocity = velocity;
            this.angularVelocity = angularVelocity;
        }
    }
    private void Update()
    {
		// Sweeps a radius-1 sphere along this frame's movement, over the layers projectiles can hit,
		// before moving the barrel.
		if (Physics.SphereCast(Transform.position, 1, velocity, out barrelStepHit, (velocity * Time.deltaTime).magnitude, (int)LayerBitMask.ProjectileHitable))
        {
            RayCastHit(barrelStepHit);
        }
        // DownForce works as gravity. With DownForce 1, the upward speed drops by 1 unit per
        // second until the barrel falls.
        velocity.y -= DownForce * Time.deltaTime;
        Transform.Translate(velocity * Time.deltaTime,Space.World);
        angularVelocity.x += Time.deltaTime;
        angularVelocity.y += Time.deltaTime;
        angularVelocity.z += Time.deltaTime;
        // The spin speeds up over time, because angularVelocity.x grows by Time.deltaTime every
        // frame and that one value is used for all three axes.
        Transform.Rotate(angularVelocity.x, angularVelocity.x, angularVelocity.x);
        // While the timer is non-negative it counts down and records the barrel's position. Once
        // it goes negative, the particles are pinned to that last position and stopped. With the
        // default of 2, this happens about 2 seconds after the explosion.
        if (emissionTimeOut < 0)
        {
            ParticleSystemTransform.position = ParticleSystemStopPosition;
            particleSystem.enableEmission = false;
            particleSystem.Stop();
        }
        else
        {
            emissionTimeOut -= Time.deltaTime;
            ParticleSystemStopPosition = Transform.position;
        }
    }
}
