// libproto, the equipment part (proto/Equip.proto): items, bag slots, forge requests and results.
#include "Equip.pb.h"
#include "shim.h"

I64(ItemInfo, sn) I32(ItemInfo, refid) I32(ItemInfo, count) I32(ItemInfo, quality) I32(ItemInfo, stars)
RI32(ItemInfo, random_attribute) I32(ItemInfo, flag) I32(ItemInfo, lucky)
I32(ItemSlot, bag_type) I32(ItemSlot, index) MSG(ItemSlot, item)
I32(BagInfo, size) RMSG(BagInfo, slot)
I32(BaseProperty, type) I64(BaseProperty, value)
I32(ItemEffect, code)
I32(EquipEnchance, index) I32(EquipEnchance, bag_type) RI32(EquipEnchance, item_index)
I32(EquipRandomProperty, index) I32(EquipRandomProperty, bag_type)
RI32(EquipRandomProperty, cost_index)
I32(ConfirmEquipRandomProperty, index) I32(ConfirmEquipRandomProperty, bag_type)
I32(EquipQualityLevelUp, index) I32(EquipQualityLevelUp, bag_type)
RI32(EquipQualityLevelUp, item_index)
I32(EquipRandomResult, index) I32(EquipRandomResult, bag_type) RI32(EquipRandomResult, value)
MSG(EquipConvertResult, item) I32(EquipConvertResult, bag_type) I32(EquipConvertResult, index)
I32(BagUseItem, index)
I32(BuyStoreItem, store_id) I32(BuyStoreItem, count)
