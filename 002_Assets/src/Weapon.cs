/*
 * Base weapon component holding the firing player and the damage value, both set together by init.
 */
using UnityEngine;

public class Weapon : UnityBehaviour
{
	protected float damage;
    protected PlayerGameObject owner;
	protected int team;

    public PlayerGameObject getOwner()
    {
        return owner;
    }
    
    public void init(PlayerGameObject owner, float damage)
	{
        this.owner = owner;

		this.damage = damage;
	}
}
