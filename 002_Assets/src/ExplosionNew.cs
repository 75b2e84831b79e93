using UnityEngine;

/// <summary>
/// An explosion that hurts what it touches and goes away after its life time. Its owner comes as
/// the x rotation in degrees it is created with (ProjectileFactory turns a helicopter's explosion
/// by its user id); 0 means no owner.
/// </summary>
public class ExplosionNew : UnityBehaviour
{
    private const float LifeTime = 3f;

    public int Damage;

    public int PlayerId { get; private set; }

    protected override void Start()
    {
        PlayerId = Mathf.RoundToInt(Transform.rotation.eulerAngles.x);
        Destroy(gameObject, LifeTime);
    }
}
