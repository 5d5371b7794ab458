using System;

/// <summary>
/// 战魂: one companion of a player, in slot index (0..6), as the server's SoulData record gives it.
/// </summary>
public class Soul
{
	public int index;
	public SoulReference Prop;
	// 当前属性
	public SoulPropertyConfig property = new SoulPropertyConfig();
	public int Level;
	// 阶: the rank marks light up to it
	public int Step;
	public int FightValue;
	int practice_level_;
	// 穿戴的装备 (item ids)
	int[] equips_;

	/// <summary>
	/// 修炼等级, shown for nine-star companions.
	/// </summary>
	public int GetPracticeLevel()
	{
		return practice_level_;
	}

	public bool HasEquip()
	{
		return equips_.Length > 0;
	}

	/// <summary>
	/// Null when the companion's SoulReference is missing.
	/// </summary>
	public static Soul ReadFromProto(IntPtr obj)
	{
		Soul soul = new Soul();
		soul.index = Proto.SoulData.get_index(obj);
		soul.Prop = Global.soul_mgr.GetReference(Proto.SoulData.get_ref_id(obj));
		if (soul.Prop == null)
		{
			LOG.Debug("soul reference not found: {0}", Proto.SoulData.get_ref_id(obj));
			return null;
		}
		soul.Level = Proto.SoulData.get_level(obj);
		soul.Step = Proto.SoulData.get_step(obj);
		soul.practice_level_ = Proto.SoulData.get_practice_level(obj);
		soul.FightValue = Proto.SoulData.get_fight_value(obj);
		IntPtr p = Proto.SoulData.get_property(obj);
		soul.property.max_hp = Proto.SoulProperty.get_max_hp(p);
		soul.property.normal_atk = Proto.SoulProperty.get_normal_atk(p);
		soul.property.normal_def = Proto.SoulProperty.get_normal_def(p);
		soul.property.hit_value = Proto.SoulProperty.get_hit_value(p);
		soul.property.dodge_value = Proto.SoulProperty.get_dodge_value(p);
		soul.property.crit_value = Proto.SoulProperty.get_crit_value(p);
		soul.property.critavoid_value = Proto.SoulProperty.get_critavoid_value(p);
		soul.property.turn_time = Proto.SoulProperty.get_turn_time(p);
		soul.equips_ = new int[Proto.SoulData.equip_size(obj)];
		for (int i = 0; i < soul.equips_.Length; i++)
		{
			soul.equips_[i] = Proto.SoulData.get_equip(obj, i);
		}
		return soul;
	}

	/// <summary>
	/// Fills souls (by slot, null where none) from a SoulArray record and returns the main
	/// companion's slot (-1: none).
	/// </summary>
	public static int ReadArray(IntPtr obj, Soul[] souls)
	{
		Array.Clear(souls, 0, souls.Length);
		for (int i = 0; i < Proto.SoulArray.soul_size(obj); i++)
		{
			Soul soul = ReadFromProto(Proto.SoulArray.get_soul(obj, i));
			if (soul != null)
			{
				souls[soul.index] = soul;
			}
		}
		return Proto.SoulArray.get_main_soul(obj);
	}
}
