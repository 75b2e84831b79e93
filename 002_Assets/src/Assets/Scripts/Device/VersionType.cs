/*
 * Build variants of the app, numbered explicitly from Lite (0) to Hd (3).
 */
using UnityEngine;

namespace Assets.Scripts.Device
{
public enum VersionType
{
	Lite = 0,
	Default = 1,
	Pro = 2,
	Hd = 3
}; 
}
