// SKELETON: declared from its callers, to be written for real.
/// <summary>Singleton managing pick-up bonus objects (health bonus creation with a picked-up callback, DestroyAllObjects).</summary>
public class BonusObjectManager
{
    public UnityBehaviour CreateHealthBonusObject(global::UnityEngine.Vector3 p0, global::System.Action<object, global::System.EventArgs> p1)
    {
        throw new System.NotImplementedException();
    }

    public static void DestroyAllObjects()
    {
        throw new System.NotImplementedException();
    }

    public static BonusObjectManager Instance { get; set; }
}
