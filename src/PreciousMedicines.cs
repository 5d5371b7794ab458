/*
 * Keeps thirteen integer stat bonuses (health, attack, defence, hit, dodge, crit and the elemental
 * attacks and defences) read from a proto object, with operators that sum two bonus sets and scale
 * one by a rate. Both operators return a new object and leave their operands untouched, so totals
 * can be built as a chain such as a + b * 0.5f. A second small class pairs two integers, one of
 * them an item count.
 */
using System;

internal class PreciousMedicinesProeryty
{
	public int max_hp;		// 最大生命值
	public int atk;			// 攻击力
	public int def;			// 防御力
	public int hit;			// 命中
	public int dodge;		// 闪避
	public int crit;		// 暴击
	public int crit_avoid;	// 暴击躲避	
	
	public int wind_atk;	// 风攻击	
	public int thunder_atk;	// 雷攻击
	public int fire_atk;	// 火攻击
	public int wind_def;	// 风防御
	public int thunder_def;	// 雷防御
	public int fire_def;	// 火防御
	
	/// <summary>
	/// Overwrites every one of the thirteen fields from the proto pointer, so no earlier value
	/// survives.
	/// </summary>
	public void SetProperty (IntPtr ptr)
	{
		max_hp = Proto.PreciousMedicinesAddProeryty.get_max_hp (ptr);
		atk = Proto.PreciousMedicinesAddProeryty.get_atk (ptr);
		def = Proto.PreciousMedicinesAddProeryty.get_def (ptr);
		hit = Proto.PreciousMedicinesAddProeryty.get_hit (ptr);
		dodge = Proto.PreciousMedicinesAddProeryty.get_dodge (ptr);
		crit = Proto.PreciousMedicinesAddProeryty.get_crit (ptr);
		crit_avoid = Proto.PreciousMedicinesAddProeryty.get_crit_avoid (ptr);
		wind_atk = Proto.PreciousMedicinesAddProeryty.get_wind_atk (ptr);
		thunder_atk = Proto.PreciousMedicinesAddProeryty.get_thunder_atk (ptr);
		fire_atk = Proto.PreciousMedicinesAddProeryty.get_fire_atk (ptr);
		wind_def = Proto.PreciousMedicinesAddProeryty.get_wind_def (ptr);
		thunder_def = Proto.PreciousMedicinesAddProeryty.get_thunder_def (ptr);
		fire_def = Proto.PreciousMedicinesAddProeryty.get_fire_def (ptr);
	}
	/// <summary>
	/// Adds field by field; a null operand throws NullReferenceException because its fields are
	/// read directly.
	/// </summary>
	public static PreciousMedicinesProeryty operator +(PreciousMedicinesProeryty left, PreciousMedicinesProeryty right)
	{
		PreciousMedicinesProeryty precious_medicines_proeryty = new PreciousMedicinesProeryty ();
		precious_medicines_proeryty.max_hp = left.max_hp + right.max_hp;
		precious_medicines_proeryty.atk = left.atk + right.atk;
		precious_medicines_proeryty.def = left.def + right.def;
		precious_medicines_proeryty.hit = left.hit + right.hit;
		precious_medicines_proeryty.dodge = left.dodge + right.dodge;
		precious_medicines_proeryty.crit = left.crit + right.crit;
		precious_medicines_proeryty.crit_avoid = left.crit_avoid + right.crit_avoid;
		precious_medicines_proeryty.wind_atk = left.wind_atk + right.wind_atk;
		precious_medicines_proeryty.thunder_atk = left.thunder_atk + right.thunder_atk;
		precious_medicines_proeryty.fire_atk = left.fire_atk + right.fire_atk;
		precious_medicines_proeryty.wind_def = left.wind_def + right.wind_def;
		precious_medicines_proeryty.thunder_def = left.thunder_def + right.thunder_def;
		precious_medicines_proeryty.fire_def = left.fire_def + right.fire_def;
		
		return precious_medicines_proeryty;
	}
	/// <summary>
	/// Each product is cast to int, which truncates toward zero: atk 105 at rate 0.5 gives 52, and
	/// -3 at 0.5 gives -1. Only the form bonus * rate is declared, so rate * bonus does not
	/// compile.
	/// </summary>
	public static PreciousMedicinesProeryty operator *(PreciousMedicinesProeryty left, float rate)
	{
		PreciousMedicinesProeryty precious_medicines_proeryty = new PreciousMedicinesProeryty ();
		precious_medicines_proeryty.max_hp = (int)(left.max_hp * rate);
		precious_medicines_proeryty.atk = (int)(left.atk * rate);
		precious_medicines_proeryty.def = (int)(left.def * rate);
		precious_medicines_proeryty.hit = (int)(left.hit * rate);
		precious_medicines_proeryty.dodge = (int)(left.dodge * rate);
		precious_medicines_proeryty.crit = (int)(left.crit * rate);
		precious_medicines_proeryty.crit_avoid = (int)(left.crit_avoid * rate);
		precious_medicines_proeryty.wind_atk = (int)(left.wind_atk * rate);
		precious_medicines_proeryty.thunder_atk = (int)(left.thunder_atk * rate);
		precious_medicines_proeryty.fire_atk = (int)(left.fire_atk * rate);
		precious_medicines_proeryty.wind_def = (int)(left.wind_def * rate);
		precious_medicines_proeryty.thunder_def = (int)(left.thunder_def * rate);
		precious_medicines_proeryty.fire_def = (int)(left.fire_def * rate);
		
		return precious_medicines_proeryty;
	}
}

/// <summary>
/// Plain data holder with no behaviour of its own.
/// </summary>
internal class PreciousMedicinesEated
{
	public int need_info;
	public int count;	//道具数量
}
