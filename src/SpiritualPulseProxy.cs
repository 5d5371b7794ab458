/// <summary>
/// 灵脉配置查询 (GameConfig.spiritual_pulse). A layer indexes Infos, a level the layer's LvUp and a
/// wash id PulpWashing, each from 0; the player steps through a layer's levels, then on to the
/// next layer's first.
/// </summary>
public static class SpiritualPulseProxy
{
	public static SpiritualPulseConfig config
	{
		get { return Global.config.spiritual_pulse; }
	}

	public static string LayerName(int layer)
	{
		return config.Infos[layer].Name;
	}

	/// <summary>
	/// 可服用丹药的上限
	/// </summary>
	public static int LayerMaxCount(int layer)
	{
		return config.Infos[layer].maxEatPreciousMedicines;
	}

	/// <summary>
	/// The step (layer, level); null past the layers or past the layer's levels.
	/// </summary>
	public static SpiritualPulseLvUpConfig LevelUpConfig(int layer, int level)
	{
		if (layer < 0 || layer >= config.Infos.Length || level < 0 || level >= config.Infos[layer].LvUp.Length)
			return null;
		return config.Infos[layer].LvUp[level];
	}

	/// <summary>
	/// The step after (layer, level): the layer's next level, else the next layer's first; null at the top.
	/// </summary>
	public static SpiritualPulseLvUpConfig NextLevelUpConfig(int layer, int level)
	{
		return LevelUpConfig(layer, level + 1) ?? LevelUpConfig(layer + 1, 0);
	}

	/// <summary>
	/// The lit fires: one for each layer below layer, and one for layer itself at its last level.
	/// </summary>
	public static int MaxLayer(int layer, int level)
	{
		return LevelUpConfig(layer, level + 1) == null ? layer + 1 : layer;
	}

	/// <summary>
	/// 洗髓品质; null for a wash id without a row.
	/// </summary>
	public static PulpWashingConfig QualityInfo(int washId)
	{
		return washId >= 0 && washId < config.PulpWashing.Length ? config.PulpWashing[washId] : null;
	}

	/// <summary>
	/// The wash id of the best quality (the last row).
	/// </summary>
	public static int MaxQuality()
	{
		return config.PulpWashing.Length - 1;
	}

	/// <summary>
	/// The stats the medicine itemId adds; null when it has no effect row.
	/// </summary>
	public static RolePropertyConfig GetMedicineProperty(int itemId)
	{
		foreach (PreciousMedicinesEffect effect in config.medicine_effect_config)
		{
			if (effect.itemid == itemId)
				return effect.property;
		}
		return null;
	}
}
