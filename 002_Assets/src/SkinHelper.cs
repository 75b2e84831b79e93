/// <summary>
/// Skin ids per helicopter model. Default (0) is shared. Each other model named here owns one
/// consecutive block of three values, but the order of Camouflage, Individuality and Chaos inside a
/// block differs between models, and the blocks do not follow HelicopterModelType order.
/// </summary>
public enum Skin
{
	Default = 0,
	Ah1WCamouflage = 1,
	Ah1WIndividuality = 2,
	Ah1WChaos = 3,
	As332Camouflage = 4,
	As332Individuality = 5,
	As332Chaos = 6,
	Ah64Camouflage = 7,
	Ah64Individuality = 8,
	Ah64Chaos = 9,
	Ka50Individuality = 10,
	Ka50Camouflage = 11,
	Ka50Chaos = 12,
	X2Camouflage = 13,
	X2Chaos = 14,
	X2Individuality = 15,
	Uh60Camouflage = 16,
	Uh60Individuality = 17,
	Uh60Chaos = 18,
	Rah66Individuality = 19,
	Rah66Camouflage = 20,
	Rah66Chaos = 21,
	Ka58Camouflage = 22,
	Ka58Individuality = 23,
	Ka58Chaos = 24,
	At99Camouflage = 25,
	At99Chaos = 26,
	At99Individuality = 27,
	Ka52Camouflage = 28,
	Ka52Individuality = 29,
	Ka52Chaos = 30,
	Md500Camouflage = 31,
	Md500Individuality = 32,
	Md500Chaos = 33,
	Mi24Camouflage = 34,
	Mi24Individuality = 35,
	Mi24Chaos = 36,
	Mi28Camouflage = 37,
	Mi28Individuality = 38,
	Mi28Chaos = 39,
	Mi8Camouflage = 40,
	Mi8Individuality = 41,
	Mi8Chaos = 42,
	Pah2Camouflage = 43,
	Pah2Individuality = 44,
	Pah2Chaos = 45,
	Uh1Individuality = 46,
	Uh1Camouflage = 47,
	Uh1Chaos = 48,
	Ch14Camouflage = 49,
    Ch14Individuality = 50,
	Ch14Chaos = 51,
    W3ACamouflage = 52,
    W3AIndividuality = 53,
    W3AChaos = 54,
    LynxCamouflage = 55,
    LynxIndividuality = 56,
    LynxChaos = 57,
    Csh2Camouflage = 58,
    Csh2Individuality = 59,
    Csh2Chaos = 60,
    Ka85Camouflage = 61,
    Ka85Individuality = 62,
    Ka85Chaos = 63
}

/// <summary>
/// Skin styles with implicit values: Stock is 0, then Camouflage, Individuality and Chaos up to 3.
/// </summary>
public enum SkinType
{
	Stock,
	Camouflage,
	Individuality,
    Chaos
}
