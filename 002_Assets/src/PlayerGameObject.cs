/*
 * Base component holding a player's health, team, and the stock and damage of its bullets and
 * rockets. The three init methods set disjoint groups of fields, so they can be called in any
 * order. makeDamage subtracts from health and destroys the game object once health reaches zero or
 * below; subclasses can override it.
 */
using UnityEngine;

public class PlayerGameObject : MonoBehaviour
{
	// players characteristics
	public float health;
	protected int countBullet;
	protected int countBulletMax;
	protected int countRocket;
	protected int countRocketMax;
	protected float damageBullet;
	protected float damageRocket;
	protected float healthMax;
	protected int team;

    public int getTeam() {
        return team;
    }

    public void init(float health, float healthMax, int team) {
        this.health = health;
        this.healthMax = healthMax;
        this.team = team;
    }

    public void initBullet(float damageBullet, int countBullet, int countBulletMax) {
        this.damageBullet = damageBullet;
        this.countBullet = countBullet;
        this.countBulletMax = countBulletMax;
    }

    public void initRocket(float damageRocket, int countRocket, int countRocketMax) {
        this.damageRocket = damageRocket;
        this.countRocket = countRocket;
        this.countRocketMax = countRocketMax;
    }

    public virtual void makeDamage(float damage, PlayerGameObject owner)
	{
		health -= damage;
		// Zero counts as dead, so damage equal to the remaining health destroys the object.
		if (health <= 0f)
		{
			Destroy(gameObject);
		}
	}
}
