using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Puts pick-up bonuses on the map for the missions and clears them away.
/// </summary>
public class BonusObjectManager
{
    public static readonly BonusObjectManager Instance = new BonusObjectManager();

    private const string HealthBonusPrefab = "Prefabs/bonus health";

    private static readonly List<HealthBonus> Bonuses = new List<HealthBonus>();

    /// <summary>
    /// Places a repair kit; pickedUp is told when the local helicopter takes it.
    /// </summary>
    public HealthBonus CreateHealthBonusObject(Vector3 position, EventHandler pickedUp)
    {
        var bonus = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load(HealthBonusPrefab), position, Quaternion.identity))
            .GetComponent<HealthBonus>();
        bonus.PickedUp += pickedUp;
        Bonuses.Add(bonus);
        return bonus;
    }

    public static void DestroyAllObjects()
    {
        foreach (HealthBonus bonus in Bonuses)
        {
            if (bonus != null)
            {
                UnityEngine.Object.Destroy(bonus.gameObject);
            }
        }

        Bonuses.Clear();
    }
}
