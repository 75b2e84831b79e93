// SKELETON: declared from its callers, to be written for real.
/// <summary>Explosion MonoBehaviour carrying damage and owner PlayerId (prefab component).</summary>
public class ExplosionNew : UnityBehaviour
{
    public int Damage { get; set; }

    public int PlayerId { get; set; }
}
