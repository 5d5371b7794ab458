using System.Collections.Generic;

/// <summary>
/// 我要变强: the main screen's shortcut icons to the screens where the player can get stronger; a
/// screen hides its icon once the player has opened it.
/// </summary>
public class PushStrongerIcon
{
	public enum UIPushType
	{
		EquipForge,
	}

	public static readonly HashSet<UIPushType> shown = new HashSet<UIPushType>();

	public static void SetPushShortCutActive_static(UIPushType type, bool active)
	{
		if (active)
			shown.Add(type);
		else
			shown.Remove(type);
	}
}
