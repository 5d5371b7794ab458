// libproto: the records of proto/*.proto reached from C# by the names that src/Proto*.cs declare.
// A record gets REC(N) and one line per field, of the macro for its kind (shim.h).
#include "Proto.pb.h"
#include "Toy.pb.h"
#include "Wing.pb.h"
#include "Camp.pb.h"
#include "Treasury.pb.h"
#include "NPCChat.pb.h"
#include "Official.pb.h"
#include "C2SActivity.pb.h"
#include "shim.h"

// Proto.proto
REC(BeheadedCaptureFlagInfo)
I32(BeheadedCaptureFlagInfo, player_sn) STR(BeheadedCaptureFlagInfo, player_name) I32(BeheadedCaptureFlagInfo, occupation)
I32(BeheadedCaptureFlagInfo, rank) I32(BeheadedCaptureFlagInfo, score) I32(BeheadedCaptureFlagInfo, flag)
I32(BeheadedCaptureFlagInfo, level) I32(BeheadedCaptureFlagInfo, fightvalue)
REC(BlessTempleData) RI32(BlessTempleData, count)
REC(Boolean) BOOL(Boolean, value)
REC(BorderBoss) I32(BorderBoss, boss_index) I32(BorderBoss, count)
REC(Buff) I32(Buff, refid) I32(Buff, tick) I32(Buff, level) I32(Buff, castersn) I32(Buff, stack)
REC(BuffArray) RMSG(BuffArray, buff)
REC(Name) STR(Name, name)
REC(Notice) STR(Notice, notice)
I32(Index, index)

// Toy.proto
REC(ToyArray) RI32(ToyArray, index) RMSG(ToyArray, toy)
REC(ToyData)
I64(ToyData, sn) I32(ToyData, ref_id) STR(ToyData, name) I32(ToyData, exp) I32(ToyData, level)
I32(ToyData, starlevel) MSG(ToyData, skills) I32(ToyData, bind_deploy)
REC(ToyDeploy) I32(ToyDeploy, pos) I32(ToyDeploy, level) I32(ToyDeploy, spirit)
REC(ToyDeployArray) RMSG(ToyDeployArray, deploys)
REC(ToySkillArray) RI32(ToySkillArray, index) RMSG(ToySkillArray, skill)
REC(ToySkillData) I32(ToySkillData, ref_id) I32(ToySkillData, level) I32(ToySkillData, exp)
REC(C2SToy_FeedToyResult)
I32(C2SToy_FeedToyResult, toy_index) I32(C2SToy_FeedToyResult, toy_level) I32(C2SToy_FeedToyResult, toy_exp)
RI32(C2SToy_FeedToyResult, metrail_toy_indexs)
REC(C2SToy_SetDeploy)
I32(C2SToy_SetDeploy, pos) I32(C2SToy_SetDeploy, bind_toy) I32(C2SToy_SetDeploy, level) I32(C2SToy_SetDeploy, spirit)
BOOL(C2SToy_SetDeploy, onekey)
REC(C2SToy_SetToy) I32(C2SToy_SetToy, index) MSG(C2SToy_SetToy, toy)
REC(C2SToy_ToySkillDeleteWhenLearn)
I32(C2SToy_ToySkillDeleteWhenLearn, toy_index) I32(C2SToy_ToySkillDeleteWhenLearn, toy_skill_index)
REC(C2SToy_ToySkillIndex)
I32(C2SToy_ToySkillIndex, toy_index) I32(C2SToy_ToySkillIndex, toy_skill_index) I32(C2SToy_ToySkillIndex, toy_skill_id)
REC(C2SToy_ToySkillLearn) I32(C2SToy_ToySkillLearn, toy_index) I32(C2SToy_ToySkillLearn, toy_skill_id)
REC(C2SToy_UpdateToySkills) I32(C2SToy_UpdateToySkills, toy_index) MSG(C2SToy_UpdateToySkills, skills)

// Wing.proto
REC(C2SWing)
I32(C2SWing, subid) MSG(C2SWing, advance_request) MSG(C2SWing, star_request) MSG(C2SWing, advance_info_update)
MSG(C2SWing, star_info_update) MSG(C2SWing, equip_wing) MSG(C2SWing, unequip_wing)
REC(C2SWing_AdvanceInfoUpdate) I32(C2SWing_AdvanceInfoUpdate, advance_level) I32(C2SWing_AdvanceInfoUpdate, advance_lucky)
REC(C2SWing_StarInfoUpdate) I32(C2SWing_StarInfoUpdate, star_level) I32(C2SWing_StarInfoUpdate, star_lucky)

// Camp.proto
REC(CampActive) I32(CampActive, campa_count) I32(CampActive, campb_count) I32(CampActive, campc_count)
REC(CampLimitData)
I32(CampLimitData, camp_a_count) I32(CampLimitData, camp_b_count) I32(CampLimitData, camp_c_count)
I32(CampLimitData, all_count)
REC(CampSwitchRequest) RI32(CampSwitchRequest, player_sn) RI32(CampSwitchRequest, camp)

// Treasury.proto
REC(TreasuryMessage) ENUM(TreasuryMessage, type) MSG(TreasuryMessage, details)
STR(TreasuryMessage_Details, name) I32(TreasuryMessage_Details, map_id) I32(TreasuryMessage_Details, item_id)
I32(TreasuryMessage_Details, monster_id) I32(TreasuryMessage_Details, quest_id)
I32(TreasuryMessage_Details, dungeon_map_id) I32(TreasuryMessage_Details, func_id)
I32(TreasuryMessage_Details, func_param)

// NPCChat.proto
I32(NPCChat_RefList, npc_sn) I32(NPCChat_RefList, currency_type)
REC(NPCChat_TradeResult)
ENUM(NPCChat_TradeResult, type) I32(NPCChat_TradeResult, item_id) I32(NPCChat_TradeResult, count)
I32(NPCChat_TradeResult, amount)

// Official.proto
REC(OfficialPosition)
STR(OfficialPosition, name) I32(OfficialPosition, player_sn) I32(OfficialPosition, op_id)
I32(OfficialPosition, occupation) I32(OfficialPosition, level) I32(OfficialPosition, fightval)
I32(OfficialPosition, reputation) U32(OfficialPosition, logout_time) I32(OfficialPosition, save_reputation)
REC(OfficialPositionList) RMSG(OfficialPositionList, op)

// C2SActivity.proto
REC(C2SActivity) I32(C2SActivity, subid)
MSG(C2SActivity, king_defence) MSG(C2SActivity, online_arena_start_match) MSG(C2SActivity, online_arena_cancel_match) MSG(C2SActivity, online_arena_update)
MSG(C2SActivity, online_arena_match_result) MSG(C2SActivity, offline_arena) MSG(C2SActivity, mazefindgem) MSG(C2SActivity, world_boss)
MSG(C2SActivity, online_hook) MSG(C2SActivity, riding_alone) MSG(C2SActivity, question) MSG(C2SActivity, bloody_battle)
MSG(C2SActivity, boat_arrow) MSG(C2SActivity, palace_treasure) MSG(C2SActivity, warlords) MSG(C2SActivity, group_pray)
MSG(C2SActivity, group_fete) MSG(C2SActivity, soul_temple) MSG(C2SActivity, open_server_gift) MSG(C2SActivity, limit_time_levelup)
MSG(C2SActivity, limit_time_fightval) MSG(C2SActivity, limit_time_gift) MSG(C2SActivity, money_tree) MSG(C2SActivity, provender)
MSG(C2SActivity, group_tree) MSG(C2SActivity, group_dungeon) MSG(C2SActivity, group_territory) MSG(C2SActivity, limit_time_levelrank)
MSG(C2SActivity, lucklybag) MSG(C2SActivity, cost_amount) MSG(C2SActivity, pay_amount) MSG(C2SActivity, first_pay)
MSG(C2SActivity, online_gift) MSG(C2SActivity, tl_pay_amount) MSG(C2SActivity, tl_vip_lvup) MSG(C2SActivity, mars_tower)
MSG(C2SActivity, new_levelup) MSG(C2SActivity, fitht_val) MSG(C2SActivity, horse_feedback) MSG(C2SActivity, soul_level_up)
MSG(C2SActivity, equipment_val) MSG(C2SActivity, login_gift) MSG(C2SActivity, monthcard_gift) MSG(C2SActivity, level_fund)
MSG(C2SActivity, imperial_contest) MSG(C2SActivity, single_pay) MSG(C2SActivity, sword_pool) MSG(C2SActivity, sky_book)
MSG(C2SActivity, star_point) MSG(C2SActivity, wing_feed_back) MSG(C2SActivity, time_limit_item_exchange) MSG(C2SActivity, costamount_cash)
MSG(C2SActivity, tl_pay_amount_n1) MSG(C2SActivity, cross_1v1) MSG(C2SActivity, cross_3v3) MSG(C2SActivity, cross_enter)
MSG(C2SActivity, monthcard_presented) MSG(C2SActivity, lucky_wheel) MSG(C2SActivity, elite_dungeon) MSG(C2SActivity, tl_pay_backamount)
MSG(C2SActivity, luck_redenvelope) MSG(C2SActivity, tl_payback_integral) MSG(C2SActivity, room_escape) MSG(C2SActivity, bless_temple)
MSG(C2SActivity, free_treasure) MSG(C2SActivity, tl_purchase) MSG(C2SActivity, beheaded_captureflag)
REC(C2SActivity_BeheadedCaptureFlag) I32(C2SActivity_BeheadedCaptureFlag, subid)
MSG(C2SActivity_BeheadedCaptureFlag, enter_req) MSG(C2SActivity_BeheadedCaptureFlag, my_qualifying_score)
MSG(C2SActivity_BeheadedCaptureFlag, qualifying_remain_time) MSG(C2SActivity_BeheadedCaptureFlag, ready_remain_time)
MSG(C2SActivity_BeheadedCaptureFlag, qualifying_rank_req) MSG(C2SActivity_BeheadedCaptureFlag, qualifying_rank_resp)
MSG(C2SActivity_BeheadedCaptureFlag, occupation_req) MSG(C2SActivity_BeheadedCaptureFlag, occupation_resp)
MSG(C2SActivity_BeheadedCaptureFlag, self_occupation_req) MSG(C2SActivity_BeheadedCaptureFlag, self_occupation_resp)
MSG(C2SActivity_BeheadedCaptureFlag, week_req) MSG(C2SActivity_BeheadedCaptureFlag, week_resp)
MSG(C2SActivity_BeheadedCaptureFlag, occupation_end_resp)
REC(C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank) RMSG(C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagRank, rank_info)
REC(C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank)
RMSG(C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank, rank_info)
RMSG(C2SActivity_BeheadedCaptureFlag_BeheadedCaptureFlagTotalRank, score)
REC(C2SActivity_BeheadedCaptureFlag_MyScore) I32(C2SActivity_BeheadedCaptureFlag_MyScore, score)
REC(C2SActivity_BeheadedCaptureFlag_OccupationInfoAward)
I32(C2SActivity_BeheadedCaptureFlag_OccupationInfoAward, item_id) I32(C2SActivity_BeheadedCaptureFlag_OccupationInfoAward, item_count)
REC(C2SActivity_BeheadedCaptureFlag_OccupationInfoRank)
RMSG(C2SActivity_BeheadedCaptureFlag_OccupationInfoRank, rank_info) RMSG(C2SActivity_BeheadedCaptureFlag_OccupationInfoRank, award_info)
REC(C2SActivity_BlessTemple) I32(C2SActivity_BlessTemple, subid) MSG(C2SActivity_BlessTemple, click_req)
MSG(C2SActivity_BlessTemple, obtain_req) MSG(C2SActivity_BlessTemple, new_obatin_resp)
REC(C2SActivity_BlessTemple_NewObtainInfo) I32(C2SActivity_BlessTemple_NewObtainInfo, index) MSG(C2SActivity_BlessTemple_NewObtainInfo, items_id)
REC(C2SActivity_BoatArrow) I32(C2SActivity_BoatArrow, subid) MSG(C2SActivity_BoatArrow, begin_req)
MSG(C2SActivity_BoatArrow, begin_resp) MSG(C2SActivity_BoatArrow, enter_req) MSG(C2SActivity_BoatArrow, score_money_req)
REC(C2SActivity_BoatArrow_ScoreToMoney) ENUM(C2SActivity_BoatArrow_ScoreToMoney, type) I32(C2SActivity_BoatArrow_ScoreToMoney, score)
REC(C2SActivity_CostAmount) I32(C2SActivity_CostAmount, subid) MSG(C2SActivity_CostAmount, get_award)
MSG(C2SActivity_CostAmount, flag_info) MSG(C2SActivity_CostAmount, clear_flag)
REC(OccupationInfo)
I32(OccupationInfo, score) I32(OccupationInfo, killpeople) I32(OccupationInfo, flag) I32(OccupationInfo, occupation)
I32(OccupationInfo, rank) RMSG(OccupationInfo, player_rank_info)
