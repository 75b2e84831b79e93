using System.Collections.Generic;
using Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The burning decoys of every helicopter. A homing rocket whose target has a decoy burning turns
/// to the nearest of them; a helicopter launches again only when its decoys are out.
/// </summary>
public static class IRCMManager
{
    private static readonly List<IRCM> Decoys = new List<IRCM>();

    /// <summary>
    /// Adds a decoy of the helicopter on every peer.
    /// </summary>
    public static void LaunchIRCM(Helicopter helicopter)
    {
        if (GameContent.Instance != null &&
            !GameContent.Instance.RpcCall(RpcFunction.RPCInstantiateIRCM, helicopter.UserId, helicopter.Transform.position))
        {
            AddIRCM(helicopter.UserId, helicopter.Transform.position);
        }
    }

    public static void AddIRCM(int userId, Vector3 position)
    {
        Decoys.RemoveAll(decoy => !decoy.IsBurning);
        Decoys.Add(new IRCM(userId, position));
    }

    public static bool IsHelicopterLaunchedIRCM(int userId)
    {
        return Decoys.Exists(decoy => decoy.UserId == userId && decoy.IsBurning);
    }

    public static IRCM GetBestMatchIRCM(Vector3 position, int userId)
    {
        IRCM best = null;
        foreach (IRCM decoy in Decoys)
        {
            if (decoy.UserId == userId && decoy.IsBurning &&
                (best == null || Vector3.Distance(position, decoy.Position) < Vector3.Distance(position, best.Position)))
            {
                best = decoy;
            }
        }

        return best;
    }
}
