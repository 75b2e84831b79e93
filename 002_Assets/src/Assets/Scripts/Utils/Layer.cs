/*
 * Names layers by index, skipping 3 and 5 to 7; LayerBitMask shifts each index into one bit.
 */
namespace Assets.Scripts.Utils
{
    public enum Layer
    {
        Default = 0,
        TransparentFx = 1,
        IngoreRaycast = 2,
        Water = 4,
        Helicopter = 8,
        Vehicle = 9,
        BonusObject = 10,
        Barrel = 11,
        Explosion = 12,
        NotReflectInWater = 13,
    }
}
