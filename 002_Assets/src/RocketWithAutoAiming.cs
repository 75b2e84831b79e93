/*
 * Declares no members of its own, so all behaviour comes from ProjectileBase.
 */
using UnityEngine;
using Assets.Scripts.Utils;


public class RocketWithAutoAiming : ProjectileBase 
{
}
