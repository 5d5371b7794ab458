// libproto, the friends and shops part (proto/Friends.proto): relations, finding a player, the horn, the mystery shop.
#include "Friends.pb.h"
#include "shim.h"

REC(RelationMem) I32(RelationMem, sn) STR(RelationMem, name) I32(RelationMem, level) BOOL(RelationMem, online)
I32(RelationMem, camp) I32(RelationMem, occupation) I32(RelationMem, fight_value) I32(RelationMem, relation)
REC(GetRelationList)
REC(RelationList) RMSG(RelationList, mem)
REC(AddRelation) I32(AddRelation, sn) STR(AddRelation, name) I32(AddRelation, relation)
REC(RemoveRelation) I32(RemoveRelation, sn) I32(RemoveRelation, relation)
REC(FindPlayer) STR(FindPlayer, name)
REC(FindPlayerResult) BOOL(FindPlayerResult, found) MSG(FindPlayerResult, mem)
REC(QueryPlayerInfo) I32(QueryPlayerInfo, sn)
REC(QueryPlayerInfoResult) MSG(QueryPlayerInfoResult, souls)
REC(TrumpetChat) STR(TrumpetChat, text)
REC(StoreCount) I32(StoreCount, store_id) I32(StoreCount, current_count)
REC(MysteryShop) BOOL(MysteryShop, open) RMSG(MysteryShop, goods) U32(MysteryShop, close_left) U32(MysteryShop, next_open_left)
REC(LootStore) I32(LootStore, store_id) I32(LootStore, current_count)
