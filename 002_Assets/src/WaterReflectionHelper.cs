/*
 * Holds the global water reflection level and raises ReflectionLevelChanged on every set, even
 * when the level is unchanged. The level is passed as the event's sender.
 */
using System;

public enum WaterReflectionLevel 
{
	Off = 0,
	Sky = 1,
	Simple = 2,
	Full = 3
}

public class WaterReflectionHelper
{
	public static WaterReflectionLevel CurrentLevel { get;  private set; }
	public static event EventHandler ReflectionLevelChanged;
	
	public static void ChangeWaterReflectionLevel(WaterReflectionLevel newLevel)
	{
		CurrentLevel = newLevel;
		
		if(ReflectionLevelChanged != null)
			ReflectionLevelChanged(newLevel, null);
	}
}
