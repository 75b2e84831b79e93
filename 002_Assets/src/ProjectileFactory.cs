/*
 * Spawns bullets and rockets, tracks every live projectile by a random id, and recycles bullets
 * and rockets through two queues. It also pools bullet and rocket hit effects, each with a
 * lifetime countdown in a parallel list that Update ticks down and uses to deactivate finished
 * effects. Auto-aiming rockets aimed at the local user are recorded in SentToMeProjectiles, which
 * drives the under-attack sound and the rocket alarm until the list empties. Awake must run first:
 * it sets the static Instance that the static Fire methods call through and clears the effect
 * pools. RemoveProjectiles clears the projectile pools and dictionaries.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;
using Random=UnityEngine.Random;

#endregion

/// <summary>
/// Projectile factory.
/// </summary>
public class ProjectileFactory : UnityBehaviour
{
	#region Static Fields

	public static ProjectileFactory Instance { get; private set; }

	/// <summary>
	/// Cap on the bullet hit effects; past it, existing effects are reused instead of new ones
	/// being instantiated.
	/// </summary>
	private const int MaxBulletHitEffectsObjects = 20;

	/// <summary>
	/// Cache of bullet hit effects.
	/// </summary>
	private static readonly List<GameObject> BulletHitEffectsCache = new List<GameObject>(MaxBulletHitEffectsObjects);

	/// <summary>
	/// cache of life time effects for spawned objects.
	/// </summary>
	private static readonly List<float> BulletHitEffectsCacheTimeouts = new List<float>(MaxBulletHitEffectsObjects);

	/// <summary>
	/// Cache of unused bullets (Object pooling).
	/// </summary>
	private static readonly Queue<ClientProjectileBase> BulletsCache = new Queue<ClientProjectileBase>();

	/// <summary>
	/// Dictionary of all projectiles (for helicopters and players).
	/// </summary>
	private static readonly Dictionary<int, ProjectileBase> Projectiles = new Dictionary<int, ProjectileBase>();

	/// <summary>
	/// Cache of unused rockets (Object pooling).
	/// </summary>
	private static readonly Queue<ClientProjectileBase> RocketCache = new Queue<ClientProjectileBase>();

	/// <summary>
	/// Cap on the rocket hit effects. Past it, effects are reused, or entries of the other kind
	/// (water or land) are destroyed to make room.
	/// </summary>
	private const int MaxRocketHitEffectsObjects = 20;

	/// <summary>
	/// Cache of rocket hit effects.
	/// </summary>
	private static readonly List<KeyValuePair<GameObject, bool>> RocketHitEffectsCache = new List<KeyValuePair<GameObject, bool>>(MaxRocketHitEffectsObjects);

	/// <summary>
	/// cache of life time effects for spawned objects.
	/// </summary>
	private static readonly List<float> RocketHitEffectsCacheTimeouts = new List<float>(MaxRocketHitEffectsObjects);

	/// <summary>
	/// The projectiles that sent to me.
	/// </summary>
	private static readonly List<int> SentToMeProjectiles = new List<int>();

	/// <summary>
	/// Fires the bullet.
	/// </summary>
	public static void FireBullet(Vector3 position, Vector3 forward, int playerId, int damage, float speed)
	{
		if (PlayerFactory.IsMineHelicopter(playerId))
		{
			Profile.Pilot.BulletShotCount++;
		}

		// The spawn runs directly on this peer only; no RpcCall is made for plain bullets or
		// rockets. A target id of 0 means no auto-aim target.
		Instance.RpcSpawn((int)ProjectileType.Bullet, position, forward, playerId, damage, speed, 0, GenerateUniqueId());
	}

	/// <summary>
	/// Fires the rocket.
	/// </summary>
	public static void FireRocket(Vector3 position, Vector3 forward, int playerId, int damage, float speed)
	{
		if (PlayerFactory.IsMineHelicopter(playerId))
		{
			Profile.Pilot.RocketShotCount++;
		}

		Instance.RpcSpawn((int)ProjectileType.Rocket, position, forward, playerId, damage, speed, 0, GenerateUniqueId());
	}

	/// <summary>
	/// Fires the rocket with auto aiming.
	/// </summary>
	public static void FireRocketWithAutoAiming(ProjectileType projectileType, Vector3 position, Vector3 forward, int playerId, int damage, float speed, int fireTargetUserId)
	{
		if (PlayerFactory.IsMineHelicopter(playerId))
		{
			Profile.Pilot.AutoRocketShotCount++;
		}

		int uniqueId =  GenerateUniqueId();
		// When RpcCall returns false, the spawn runs locally with the same id instead.
		if (!Instance.RpcCall(RpcFunction.RpcSpawn, (int)projectileType, position, forward, playerId, damage, speed, fireTargetUserId, uniqueId))
		{
			Instance.RpcSpawn((int)projectileType, position, forward, playerId, damage, speed, fireTargetUserId, uniqueId);
		}
	}

	/// <summary>
	/// Instantiates the bullet hit effect.
	/// </summary>
	public static void InstantiateBulletHitEffect(Vector3 point)
	{
		// Below the cap, the first inactive effect is reused, or a new one is created when all are
		// busy. Its timeout slot is set to the particle duration, and Update hides the effect once
		// that runs out.
		if (BulletHitEffectsCache.Count < MaxBulletHitEffectsObjects)
		{
			GameObject newExplosion = null;
			foreach (GameObject go in BulletHitEffectsCache.Where(go => !go.active))
			{
				newExplosion = go;
				break;
			}

			if (newExplosion == null)
			{
				newExplosion = (GameObject) Instantiate(GameContent.Instance.BulletExplosion);
				BulletHitEffectsCache.Add(newExplosion);
				// The timeout list must grow together with the cache so that both share the same
				// index.
				BulletHitEffectsCacheTimeouts.Add(-1f);
			}

			newExplosion.transform.position = point;
			var newExplosionParticleSystem = newExplosion.GetComponent<ParticleSystem>();
			BulletHitEffectsCacheTimeouts[BulletHitEffectsCache.IndexOf(newExplosion)] = newExplosionParticleSystem.duration;

			SetActiveWithAllChild(newExplosion, true);

			newExplosionParticleSystem.Play();
		}
		else
		{
			GameObject explosion = null;
			foreach (GameObject go in BulletHitEffectsCache.Where(go => !go.active))
			{
				explosion = go;
				break;
			}

			// At the cap with every effect still playing, entry 0 is restarted at the new point.
			if (explosion == null)
			{
				explosion = BulletHitEffectsCache[0];
			}

			explosion.transform.position = point;
			var explosionParticleSystem = explosion.GetComponent<ParticleSystem>();
			BulletHitEffectsCacheTimeouts[BulletHitEffectsCache.IndexOf(explosion)] = explosionParticleSystem.duration;
			SetActiveWithAllChild(explosion, true);
			explosionParticleSystem.Play();
		}
	}

	/// <summary>
	/// Instantiates the rocket hit effect.
	/// </summary>
	public static void InstantiateRocketHitEffect(Vector3 point, bool isWater)
	{
		// Water and land effects use different prefabs, so a cached effect is reused only if its
		// stored flag matches isWater.
		if (RocketHitEffectsCache.Count < MaxRocketHitEffectsObjects)
		{
			GameObject newExplosion = null;
			int index = -1;
			for (int i = 0; i < RocketHitEffectsCache.Count; i++)
			{
				if (!RocketHitEffectsCache[i].Key.active)
				{
					if (isWater == RocketHitEffectsCache[i].Value)
					{
						newExplosion = RocketHitEffectsCache[i].Key;
						index = i;
						break;
					}
				}
			}

			if (newExplosion == null)
			{
				newExplosion = (GameObject)Instantiate(isWater ? GameContent.Instance.ExplosionWater : GameContent.Instance.Explosion);
				RocketHitEffectsCache.Add(new KeyValuePair<GameObject, bool>(newExplosion, isWater));
				index = RocketHitEffectsCache.Count - 1;
				RocketHitEffectsCacheTimeouts.Add(-1f);
			}

			newExplosion.transform.position = point;
			var newExplosionParticleSystem = newExplosion.GetComponent<ParticleSystem>();
			RocketHitEffectsCacheTimeouts[index] = newExplosionParticleSystem.duration;

			SetActiveWithAllChild(newExplosion, true);

			newExplosionParticleSystem.Play(true);
		}
		else
		{
			GameObject explosion = null;
			int index = -1;
			for (int i = 0; i < RocketHitEffectsCache.Count; i++)
			{
				if (!RocketHitEffectsCache[i].Key.active)
				{
					if (isWater == RocketHitEffectsCache[i].Value)
					{
						explosion = RocketHitEffectsCache[i].Key;
						index = i;
						break;
					}
				}
			}

			// At the cap with no idle effect of the right kind, the first effect of that kind is
			// restarted even if it is still playing.
			if (explosion == null)
			{
				for (int i = 0; i < RocketHitEffectsCache.Count; i++)
				{
					if (isWater == RocketHitEffectsCache[i].Value)
					{
						explosion = RocketHitEffectsCache[i].Key;
						index = i;
						break;
					}
				}
			}

			// This is reached only when the cache holds no effect of the requested kind.
			// Other-kind entries are then removed from the front while i stays below Count/3;
			// after each removal i is wound back. For example, if all 20 entries are land effects
			// and a water hit arrives, i stays 0 while Count shrinks, so removal continues until
			// Count reaches 2, and then the new water effect is added.
			if (index == -1)
			{
				for (int i = 0; i < RocketHitEffectsCache.Count / 3; i++)
				{
					if (RocketHitEffectsCache[i].Value != isWater)
					{
						Destroy(RocketHitEffectsCache[i].Key);
						RocketHitEffectsCache.RemoveAt(i);
						RocketHitEffectsCacheTimeouts.RemoveAt(i);
						i--;
					}
				}

				explosion = (GameObject)Instantiate(isWater ? GameContent.Instance.ExplosionWater : GameContent.Instance.Explosion);
				RocketHitEffectsCache.Add(new KeyValuePair<GameObject, bool>(explosion, isWater));
				index = RocketHitEffectsCache.Count - 1;
				RocketHitEffectsCacheTimeouts.Add(-1f);
			}

			explosion.transform.position = point;
			var newExplosionParticleSystem = explosion.GetComponent<ParticleSystem>();
			RocketHitEffectsCacheTimeouts[index] = newExplosionParticleSystem.duration;

			SetActiveWithAllChild(explosion, true);
			
			newExplosionParticleSystem.Play(true);
		}
	}

	/// <summary>
	/// Is exist any projectile that sent from enemy to me.
	/// </summary>
	public static bool IsExistProjectilesSentToMe()
	{
		return (SentToMeProjectiles.Count != 0);
	}

	/// <summary>
	/// Deactivates every tracked projectile's GameObject without dropping it from the dictionary;
	/// ResumeAllProjectiles turns them back on.
	/// </summary>
	public static void PauseAllProjectiles()
	{
		foreach (var projectile in Projectiles)
		{
			projectile.Value.gameObject.active = false;
		}
	}

	/// <summary>
	/// Clears every piece of per-round projectile state: it destroys live and pooled projectiles,
	/// empties the dictionary and the sent-to-me list, and switches the alarm off. The effect pools
	/// are left alone.
	/// </summary>
	public static void RemoveProjectiles()
	{
		foreach (var projectile in Projectiles)
		{
			ProjectileBase go = projectile.Value;
			if (go != null && go.gameObject)
			{
				Destroy(go.gameObject);
			}
		}

		Projectiles.Clear();
		SentToMeProjectiles.Clear();

		AudioManager.StopPlayLoop(AudioEvent.UnderAttack);
		if (GuiManager.Instance != null)
		{
			GuiManager.Instance.ShowRocketAlarm(false);
		}

		lock (BulletsCache)
		{
			foreach (ClientProjectileBase projectileBase in BulletsCache)
			{
				if (projectileBase != null)
				{
					Destroy(projectileBase.gameObject);
				}
			}
			BulletsCache.Clear();
		}

		lock (RocketCache)
		{
			foreach (ClientProjectileBase projectileBase in RocketCache)
			{
				if (projectileBase != null)
				{
					Destroy(projectileBase.gameObject);
				}
			}
			RocketCache.Clear();
		}
	}

	public static void ResumeAllProjectiles()
	{
		foreach (var projectile in Projectiles)
		{
			projectile.Value.gameObject.active = true;
		}
	}

	public static void ShowExplosion(Vector3 position)
	{
		if (GameContent.Instance != null)
		{
			Instantiate(GameContent.Instance.Explosion, position, Quaternion.identity);
			AudioManager.Play(AudioEvent.ExplosionObject, position);
		}
	}

	/// <summary>
	/// The alarm and loop stop only once no rocket aimed at the local user remains.
	/// </summary>
	public void RemoveFromMeProjectile(int id)
	{
		SentToMeProjectiles.Remove(id);
		if (SentToMeProjectiles.Count == 0)
		{
			AudioManager.StopPlayLoop(AudioEvent.UnderAttack);
			GuiManager.Instance.ShowRocketAlarm(false);
		}
	}

	/// <summary>
	/// Bullets and rockets are disabled and queued for reuse by RpcSpawn; other types are
	/// destroyed. The alarm check runs even for an unknown id, so it is turned off whenever the
	/// list is empty.
	/// </summary>
	public void RemoveProjectile(int id)
	{
		ProjectileBase projectile;

		if (Projectiles.TryGetValue(id, out projectile))
		{
			if ((projectile.Type == ProjectileType.Bullet) || (projectile.Type == ProjectileType.Rocket))
			{
				var clientProjectile = (ClientProjectileBase) projectile;
				clientProjectile.Disable();

				if (projectile.Type == ProjectileType.Bullet)
				{
					BulletsCache.Enqueue(clientProjectile);
				}
				else
				{
					RocketCache.Enqueue(clientProjectile);
				}
			}
			else
			{
				Destroy(projectile.gameObject);
			}

			Projectiles.Remove(id);
		}

		SentToMeProjectiles.Remove(id);
		if (SentToMeProjectiles.Count == 0)
		{
			AudioManager.StopPlayLoop(AudioEvent.UnderAttack);
			GuiManager.Instance.ShowRocketAlarm(false);
		}
	}

	public void ShowAutoAimingRockerExplosion(Collider colisionCollider, int projectileId, Vector3 position)
	{
		if (!RpcCall(RpcFunction.RpcShowAutoAimingRockerExplosion, projectileId, position))
		{
			RpcShowAutoAimingRockerExplosion(projectileId, position);
		}
	}

	public void ShowBulletExplosion(Collider colisionCollider, int projectileId, Vector3 position)
	{
		// A zero MinePosition is taken to mean no local helicopter, and then no effect is shown.
		// The projectile is removed either way.
		if (Helicopter.MinePosition != Vector3.zero && GameContent.Instance != null)
		{
			var dist = Vector3.Distance(Helicopter.MinePosition, position);
			if (dist < 1000f)
			{
				InstantiateBulletHitEffect(position);
			}
		}

		RemoveProjectile(projectileId);
	}

	public void ShowHelicopterExplosion(Collision collision, int helicopterId)
	{
		// Without contact points the point is zero before the clamp. The clamp then lifts any
		// point below a height of 0.5 to 0.5.
		var point = collision.contacts.Length > 0 ? collision.contacts[0].point : Vector3.zero;
		if (point.y < 0.5f)
		{
			point.y = 0.5f;
		}

		// Water is detected by the collider's name, "water", compared ignoring case.
		if (IsWater(collision.collider))
		{
			if (!RpcCall(RpcFunction.RpcShowHelicopterWaterExplosion, helicopterId, point))
			{
				RpcShowHelicopterWaterExplosion(helicopterId, point);
			}
		}
		else
		{
			if (!RpcCall(RpcFunction.RpcShowHelicopterExplosion, helicopterId, point))
			{
				RpcShowHelicopterExplosion(helicopterId, point);
			}
		}
	}

	public void ShowRocketExplosion(Collider colisionCollider, int projectileId, Vector3 position)
	{
		if(Helicopter.MinePosition != Vector3.zero && GameContent.Instance != null)
		{
			var dist = Vector3.Distance(Helicopter.MinePosition, position);
			// Rocket effects are shown out to 2000 units, compared with 1000 for bullets.
			if(dist < 2000f)
			{
				InstantiateRocketHitEffect(position, IsWater(colisionCollider));
			}
		}

		RemoveProjectile(projectileId);
	}

	#endregion

	#region Instance Methods

	/// <summary>
	/// Sets the singleton that the static methods depend on and empties the static effect pools.
	/// Static state would otherwise carry over from an earlier instance.
	/// </summary>
	protected override void Awake()
	{
		Instance = this;
		BulletHitEffectsCache.Clear();
		BulletHitEffectsCacheTimeouts.Clear();

		RocketHitEffectsCache.Clear();
		RocketHitEffectsCacheTimeouts.Clear();
	}

	[RPC]
	protected void RpcShowAutoAimingRockerExplosion(int projectileId, Vector3 position)
	{
		if (GameContent.Instance != null)
		{
			// This must run before RemoveProjectile, since the position fix looks up the
			// projectile's target in Projectiles.
			CorrectExplosionPosition(projectileId, ref position);
			var prefabExplosion = (Version.IsHdCapable) ? GameContent.Instance.RocketExplosion : GameContent.Instance.Explosion;

			Instantiate(prefabExplosion, position, Quaternion.identity);
		}

		RemoveProjectile(projectileId);
	}

	[RPC]
	protected void RpcShowHelicopterExplosion(int helicopterId, Vector3 collisionPoint)
	{
		if (GameContent.Instance != null)
		{
			Helicopter helicopter = PlayerFactory.GetHelicopter(helicopterId);
			if (helicopter != null)
			{
				helicopter.HideDeathEffect(true);

				// A zero collision point falls back to the helicopter's own position.
				this.ShowHelicopterExplosion(GameContent.Instance.HelicopterExplosion,
				  (collisionPoint != Vector3.zero) ? collisionPoint : helicopter.Transform.position,
				  helicopter.UserId);
			}
		}
	}

	[RPC]
	protected void RpcShowHelicopterWaterExplosion(int helicopterId, Vector3 collisionPoint)
	{
		if (GameContent.Instance != null)
		{
			Helicopter helicopter = PlayerFactory.GetHelicopter(helicopterId);
			if (helicopter != null)
			{
				helicopter.HideDeathEffect(true);

				this.ShowHelicopterExplosion(GameContent.Instance.HelicopterExplosionWater,
				  (collisionPoint != Vector3.zero) ? collisionPoint : helicopter.Transform.position,
				  helicopter.UserId);
			}
		}
	}

	[RPC]
	protected void RpcSpawn(int projectileType, Vector3 position, Vector3 forward, int playerId, int damage, float speed, int fireTargetUserId, int uniqueId)
	{
		if (GameContent.Instance != null)
		{
			ProjectileBase projectile = null;
			bool createNew = true;
			// Only bullets and rockets are pooled. The count is checked again inside the lock
			// because the queue may have been emptied between the first check and taking the lock.
			if ((projectileType == (int) ProjectileType.Bullet) || 
				(projectileType == (int) ProjectileType.Rocket))
			{
				var cache = (projectileType == (int) ProjectileType.Rocket) ? RocketCache : BulletsCache;
				ClientProjectileBase projectileBase = null;
				if (cache.Count > 0)
				{
					lock (cache)
					{
						if (cache.Count > 0)
						{
							projectileBase = cache.Dequeue();
						}
					}
				}

				if (projectileBase != null)
				{
					projectileBase.Enable(position, forward);
					projectile = projectileBase;
					createNew = false;
				}
			}

			if (createNew)
			{
				// GetOriginal throws NotSupportedException for a type it has no prefab for, so no
				// projectile is registered in that case.
				var original = GetOriginal((ProjectileType)projectileType);
				var projectileObject = (GameObject) Instantiate(original, position, Quaternion.identity);
				projectileObject.transform.forward = forward;
				projectile = projectileObject.GetComponent<ProjectileBase>();
			}

			projectile.Init((ProjectileType) projectileType, uniqueId, playerId, damage, speed, fireTargetUserId);
			// Dictionary.Add throws if uniqueId is already registered.
			Projectiles.Add(uniqueId, projectile);

			// A positive target id marks an auto-aiming rocket; only the user it targets gets the
			// alarm.
			if (fireTargetUserId > 0)
			{
				AutoTargetRocketSendToUser(fireTargetUserId, uniqueId);
			}
		}
	}

	protected override void Update()
	{
		// An effect is hidden once its remaining time drops below zero. For example, a 1-second
		// effect goes away on the first frame after a total of more than 1 second has passed.
		for (int i = 0; i < BulletHitEffectsCache.Count; i++)
		{
			if (BulletHitEffectsCache[i].active)
			{
				BulletHitEffectsCacheTimeouts[i] -= Time.deltaTime;
				if (BulletHitEffectsCacheTimeouts[i] < 0f)
				{
					SetActiveWithAllChild(BulletHitEffectsCache[i], false);
				}
			}
		}

		for (int i = 0; i < RocketHitEffectsCache.Count; i++)
		{
			var entry = RocketHitEffectsCache[i];
			if (entry.Key.active)
			{
				RocketHitEffectsCacheTimeouts[i] -= Time.deltaTime;
				if (RocketHitEffectsCacheTimeouts[i] < 0f)
				{
					SetActiveWithAllChild(RocketHitEffectsCache[i].Key, false);
				}
			}
		}
	}

	#endregion

	#region Other Methods

	/// <summary>
	/// Auto target rocket send to user.
	/// </summary>
	private static void AutoTargetRocketSendToUser(int userId, int projectileId)
	{
		if (PlayerFactory.UserId == userId)
		{
			SentToMeProjectiles.Add(projectileId);
			AudioManager.StartPlayLoop(AudioEvent.UnderAttack, 1f, false);
			GuiManager.Instance.ShowRocketAlarm(true);
		}
	}

	/// <summary>
	/// If the rocket's target helicopter is within 50 units, the explosion is moved onto that
	/// helicopter so the blast visibly lands on it.
	/// </summary>
	private static void CorrectExplosionPosition(int projectileId, ref Vector3 position)
	{
		ProjectileBase projectile;
		if (Projectiles.TryGetValue(projectileId, out projectile))
		{
			var helicopter = PlayerFactory.GetHelicopter(projectile.TargetUserId);
			if (helicopter != null)
			{
				var dist = Vector3.Distance(position, helicopter.Transform.position);
				if (dist <= 50f)
				{
					position = helicopter.Transform.position;
				}
			}
		}
	}

	/// <summary>
	/// Generates the unique id.
	/// </summary>
	/// <returns>new unique id.</returns>
	private static int GenerateUniqueId()
	{
		// The int overload excludes the maximum, so ids run from 1 to int.MaxValue - 1. They are
		// not checked against ids already in use.
		return Random.Range(1, int.MaxValue);
	}

	/// <summary>
	/// Gets the original.
	/// </summary>
	/// <returns> Original of projectile. </returns>
	/// <param name='type'> Type. </param>
	/// <exception cref='NotSupportedException'> Is thrown when a requested method or operation is not supported. </exception>
	private static UnityEngine.Object GetOriginal(ProjectileType type)
	{
		UnityEngine.Object original;
		switch (type)
		{
			case ProjectileType.Rocket:
				original = GameContent.Instance.Rocket;
				break;
			case ProjectileType.Bullet:
				original = GameContent.Instance.Bullet;
				break;
			case ProjectileType.RocketWithAutoAiming:
				original = (Version.IsHdCapable)
				  ? GameContent.Instance.AutoAimingRocket
				  : GameContent.Instance.AutoAimingRocketSimple;
				break;
			default:
				throw new NotSupportedException(string.Format("Projectile type '{0}' not supported.", type));
		}
		return original;
	}

	private bool IsWater(Collider collisionCollider)
	{
		return (collisionCollider != null) && collisionCollider.name.Equals("water", StringComparison.OrdinalIgnoreCase);
	}

	private void ShowHelicopterExplosion(GameObject explosion, Vector3 position, int userId = -1)
	{
		var rotate = Quaternion.identity;
		// A positive user id becomes the X rotation in degrees. The default of -1 keeps the
		// identity rotation.
		if (userId > 0)
		{
			rotate.eulerAngles = new Vector3(userId, 0f, 0f);
		}
		Instantiate(explosion, position, rotate);
		AudioManager.Play(AudioEvent.ExplosionHelicopter, position);
	}

	#endregion
}
