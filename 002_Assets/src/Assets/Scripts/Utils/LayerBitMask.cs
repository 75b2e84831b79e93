/*
 * Turns each Layer index into a single bit, so layers combine with bitwise OR and are tested with
 * AND.
 */
using System;

namespace Assets.Scripts.Utils
{
    [Flags]
    public enum LayerBitMask
    {
        Default = 1 << (int)Layer.Default,
        TransparentFx = 1 << (int)Layer.TransparentFx,
        IngoreRaycast = 1 << (int)Layer.IngoreRaycast,
        Water = 1 << (int)Layer.Water,
        Helicopter = 1 << (int)Layer.Helicopter,
        Vehicle = 1 << (int)Layer.Vehicle,
        BonusObject = 1 << (int)Layer.BonusObject,
        Barrel = 1 << (int)Layer.Barrel,
        Explosion = 1 << (int)Layer.Explosion,
        NotReflectInWater = 1 << (int)Layer.NotReflectInWater,
        /// <summary>
        /// Union of four bits: 16 | 256 | 512 | 2048 = 2832.
        /// </summary>
        ProjectileHitable = Water | Helicopter | Vehicle | Barrel
    }
}
