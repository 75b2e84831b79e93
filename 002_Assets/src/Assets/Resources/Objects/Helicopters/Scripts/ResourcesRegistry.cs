using UnityEngine;
using Assets.Resources.Objects.Helicopters.Scripts;

namespace Assets.Resources.Objects.Helicopters.Scripts
{
/// <summary>
/// Model ids are explicit and run without gaps from 0 to 21; MinimumValue (-1) means no model.
/// </summary>
public enum HelicopterModelType
{ 
	MinimumValue = -1,
	Md500 = 0,
	Uh1 = 1,
	As332 = 2,
	Mi8 = 3,
	Mi24 = 4,
	Ah1W = 5,
	Ka50 = 6,
	Pah2 = 7,
	Ka52 = 8,
	Ah64 = 9,
	Uh60 = 10,
	Rah66 = 11,
	Ka58 = 12,
	Mi28 = 13,
	X2 = 14,
	At99 = 15,
	Ch14 = 16,
	W3A = 17,
	Lynx = 18,
	Csh2 = 19,
    Rah66Shambi = 20,
    Ka85 = 21
}

/// <summary>
/// Ordered by distance, with 0 as the nearest detail.
/// </summary>
public enum ModelQualityLevel
{
	Nearest = 0,
	Middle = 1,
	Farest = 2
}
}
