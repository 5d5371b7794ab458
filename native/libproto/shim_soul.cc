// libproto: the companion records (proto/Soul.proto). One macro per field kind (shim.h).
#include "Soul.pb.h"
#include "shim.h"

I32(SoulProperty, max_hp) I32(SoulProperty, normal_atk) I32(SoulProperty, normal_def)
I32(SoulProperty, hit_value) I32(SoulProperty, dodge_value) I32(SoulProperty, crit_value)
I32(SoulProperty, critavoid_value) I32(SoulProperty, turn_time)
I32(SoulData, index) I32(SoulData, ref_id) I32(SoulData, level) I32(SoulData, step)
I32(SoulData, practice_level) I32(SoulData, fight_value) MSG(SoulData, property) RI32(SoulData, equip)
I32(Deploy, pos) I32(Deploy, level) I32(Deploy, spirit)
RMSG(SoulArray, soul) I32(SoulArray, main_soul) RMSG(SoulArray, deploy)
BOOL(TurnSoul, in_soul) I32(TurnSoul, cd)
I32(EvolutionSoul, ref_id) I32(EvolutionSoul, index)
I32(SoulEquip, soul_index) I32(SoulEquip, index) BOOL(SoulEquip, put_off)
