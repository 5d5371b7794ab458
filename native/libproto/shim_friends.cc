// libproto, the friends and shops part (proto/Friends.proto): relations, finding a player, the horn, the mystery shop.
#include "Friends.pb.h"
#include "shim.h"

I32(RelationMem, sn) STR(RelationMem, name) I32(RelationMem, level) BOOL(RelationMem, online)
I32(RelationMem, camp) I32(RelationMem, occupation) I32(RelationMem, fight_value) I32(RelationMem, relation)
RMSG(RelationList, mem)
I32(AddRelation, sn) STR(AddRelation, name) I32(AddRelation, relation)
I32(RemoveRelation, sn) I32(RemoveRelation, relation)
STR(FindPlayer, name)
BOOL(FindPlayerResult, found) MSG(FindPlayerResult, mem)
I32(QueryPlayerInfo, sn)
MSG(QueryPlayerInfoResult, souls)
STR(TrumpetChat, text)
I32(StoreCount, store_id) I32(StoreCount, current_count)
BOOL(MysteryShop, open) RMSG(MysteryShop, goods) U32(MysteryShop, close_left) U32(MysteryShop, next_open_left)
I32(LootStore, store_id) I32(LootStore, current_count)
