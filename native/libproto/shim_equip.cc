// libproto, the equipment part (proto/Equip.proto): items, bag slots, forge requests and results.
#include "Equip.pb.h"
#include "shim.h"

REC(ItemInfo) I64(ItemInfo, sn) I32(ItemInfo, refid) I32(ItemInfo, count) I32(ItemInfo, quality) I32(ItemInfo, stars)
RI32(ItemInfo, random_attribute) I32(ItemInfo, flag) I32(ItemInfo, lucky)
REC(ItemSlot) I32(ItemSlot, bag_type) I32(ItemSlot, index) MSG(ItemSlot, item)
REC(BagInfo) I32(BagInfo, size) RMSG(BagInfo, slot)
REC(BaseProperty) I32(BaseProperty, type) I64(BaseProperty, value)
REC(ItemEffect) I32(ItemEffect, code)
REC(EquipEnchance) I32(EquipEnchance, index) I32(EquipEnchance, bag_type) RI32(EquipEnchance, item_index)
REC(EquipRandomProperty) I32(EquipRandomProperty, index) I32(EquipRandomProperty, bag_type)
RI32(EquipRandomProperty, cost_index)
REC(ConfirmEquipRandomProperty) I32(ConfirmEquipRandomProperty, index) I32(ConfirmEquipRandomProperty, bag_type)
REC(EquipQualityLevelUp) I32(EquipQualityLevelUp, index) I32(EquipQualityLevelUp, bag_type)
RI32(EquipQualityLevelUp, item_index)
REC(EquipRandomResult) I32(EquipRandomResult, index) I32(EquipRandomResult, bag_type) RI32(EquipRandomResult, value)
REC(EquipConvertResult) MSG(EquipConvertResult, item) I32(EquipConvertResult, bag_type) I32(EquipConvertResult, index)
REC(BagUseItem) I32(BagUseItem, index)
REC(BuyStoreItem) I32(BuyStoreItem, store_id) I32(BuyStoreItem, count)
