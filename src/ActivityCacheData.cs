/*
 * Keeps client-side copies of activity data, such as ranks, rewards and counters, for several game
 * activities. Most types only hold fields. The types that read native message pointers share one
 * pattern: clear a list, ask a Proto accessor for the size of a repeated field, fetch each element
 * by index, and convert it with a Create factory. In BeheadedCamptureData, each Sync method
 * refreshes one part on its own (week, qualifying, own occupation, total, end result), so the
 * methods can be called in any order as messages arrive. One pointer can yield a tree of objects,
 * because OccupationItem holds its own RankItem list. No field stores a pointer; each one is read
 * only during the call.
 */
using System;
using System.Collections.Generic;
using static Proto;
using static Proto.C2SActivity;

public class SItemAward
{
    public int itemId = 0;
    public int itemCount = 0;
}

public class BattleFieldData
{
    public int BattleFieldWinCount = 0;
    public int BattleFieldFailCount = 0;
    public int BattleFieldDrawCount = 0;
}

public class BattleFieldMatchData
{
    public int Sn;
    public string Name;
    public int Camp;
    public int Occupation;
    public int Level;
    public int FightValue;
    public int TotalCount;
    public int WinCount;
}

/// <summary>
/// Each list and endData is filled by its own Sync method below. mapFirstTime, mapSecondTime,
/// myscore and the remaining-time counters are not set anywhere in this class.
/// </summary>
public class BeheadedCamptureData
{
    public List<RankItem> weekRank = new List<RankItem>();
    public List<RankItem> qualifyingRank = new List<RankItem>();
    public int myscore;
    public List<RankItem> selfOccuptionRank = new List<RankItem>();
    public TotalOccupationData totalOccupationData = new TotalOccupationData();
    /// <summary>
    /// Stays null until SyncEndData runs, so readers must check it before calling GetOccupItem or
    /// IsWinnerOccup.
    /// </summary>
    public EndData endData;
    public int qualifyingRemainTime = 0;
    public int readyRemainTime = 0;
    public CDObject mapFirstTime;
    public CDObject mapSecondTime;
    /// <summary>
    /// Set by SyncSelfOccuptionRank from the same pointer that fills selfOccuptionRank, so the two
    /// always come from one message.
    /// </summary>
    public int occupScore;

    public class EndData
    {
        public List<ItemConfig> awards = new List<ItemConfig>();
        public List<OccupationItem> occupRank = new List<OccupationItem>();

        /// <summary>
        /// Builds a new EndData on every call, with awards first and then the occupation ranking.
        /// List order follows the message's element order.
        /// </summary>
        public static EndData Create(IntPtr ptr)
        {
            EndData data = new EndData();
            {
                int size = BeheadedCaptureFlag.OccupationInfoRank.award_info_size(ptr);
                IntPtr cell;
                ItemConfig awardItem;
                for (int i = 0; i < size; i++)
                {
                    cell = BeheadedCaptureFlag.OccupationInfoRank.get_award_info(ptr, i);
                    awardItem = new ItemConfig();
                    // Both values are cast to short, so in an unchecked context a count of 40000
                    // would be stored as -25536.
                    awardItem.item_ref = (short)BeheadedCaptureFlag.OccupationInfoAward.get_item_id(cell);
                    awardItem.count = (short)BeheadedCaptureFlag.OccupationInfoAward.get_item_count(cell);

                    data.awards.Add(awardItem);
                }
            }

            {
                int size = BeheadedCaptureFlag.OccupationInfoRank.rank_info_size(ptr);
                IntPtr cell;
                for (int i = 0; i < size; i++)
                {
                    cell = BeheadedCaptureFlag.OccupationInfoRank.get_rank_info(ptr, i);
                    data.occupRank.Add(OccupationItem.Create(cell));
                }
            }

            return data;
        }

        /// <summary>
        /// Linear search that returns the first entry with a matching occupation, or null when
        /// there is none.
        /// </summary>
        public OccupationItem GetOccupItem(int occup)
        {
            for (int i = 0; i < occupRank.Count; i++)
            {
                if (occupRank[i].occup == occup)
                {
                    return occupRank[i];
                }
            }
            return null;
        }

        /// <summary>
        /// An occupation wins only if its score is strictly greater than every other occupation's
        /// score. With scores 10, 10 and 5, neither 10 wins, so a tie gives no winner. A single
        /// entry wins, and an empty or unmatched list returns false.
        /// </summary>
        public bool IsWinnerOccup(int occup)
        {
            OccupationItem item = GetOccupItem(occup);
            if (item == null)
            {
                return false;
            }
            for (int i = 0; i < occupRank.Count; i++)
            {
                if (item.occup == occupRank[i].occup)
                {
                    // The comparison is by occupation, not by reference, so duplicate entries for
                    // the same occupation are skipped as well.
                    continue;
                }

                if (item.score <= occupRank[i].score)
                {
                    return false;
                }
            }

            return true;
        }
    }

    public class TotalOccupationData
    {
        public List<RankItem> playerRank = new List<RankItem>();
        public List<OccupationItem> occupRank = new List<OccupationItem>();

        /// <summary>
        /// Both lists are cleared first, so a repeated call replaces the previous snapshot instead
        /// of appending to it.
        /// </summary>
        public void Read(IntPtr ptr)
        {
            playerRank.Clear();
            occupRank.Clear();

            {
                int size = BeheadedCaptureFlag.BeheadedCaptureFlagTotalRank.rank_info_size(ptr);
                IntPtr cellPtr;
                for (int i = 0; i < size; i++)
                {
                    cellPtr = BeheadedCaptureFlag.BeheadedCaptureFlagTotalRank.get_rank_info(ptr, i);
                    playerRank.Add(RankItem.Create(cellPtr));
                }
            }

            {
                int size = BeheadedCaptureFlag.BeheadedCaptureFlagTotalRank.score_size(ptr);
                IntPtr cellPtr;
                for (int i = 0; i < size; i++)
                {
                    cellPtr = BeheadedCaptureFlag.BeheadedCaptureFlagTotalRank.get_score(ptr, i);
                    occupRank.Add(OccupationItem.Create(cellPtr));
                }
            }
        }

        /// <summary>
        /// A missing occupation returns 0, which looks the same as a real score of zero.
        /// </summary>
        public int Occup2Score(int occup)
        {
            for (int i = 0; i < occupRank.Count; i++)
            {
                if (occup == occupRank[i].occup)
                {
                    return occupRank[i].score;
                }
            }
            return 0;
        }
    }

    public class RankItem
    {
        public string name;
        public int sn;
        public int occup;
        public int rank;
        public int score;
        public int flag;
        public int level;
        public int fightvalue;

        /// <summary>
        /// Copies all eight fields through the BeheadedCaptureFlagInfo accessors with no presence
        /// checks.
        /// </summary>
        public static RankItem Create(IntPtr ptr)
        {
            return new RankItem
            {
                name = BeheadedCaptureFlagInfo.get_player_name(ptr),
                sn = BeheadedCaptureFlagInfo.get_player_sn(ptr),
                occup = BeheadedCaptureFlagInfo.get_occupation(ptr),
                rank = BeheadedCaptureFlagInfo.get_rank(ptr),
                score = BeheadedCaptureFlagInfo.get_score(ptr),
                flag = BeheadedCaptureFlagInfo.get_flag(ptr),
                level = BeheadedCaptureFlagInfo.get_level(ptr),
                fightvalue = BeheadedCaptureFlagInfo.get_fightvalue(ptr),
            };
        }
    }

    public class OccupationItem
    {
        public int score;
        public int kill;
        public int flag;
        public int occup;
        public int rank;
        public List<RankItem> occupPlayerRank = new List<RankItem>();

        /// <summary>
        /// Reads through the OccupationInfo accessors. SyncSelfOccuptionRank reads the same layout,
        /// and each nested player entry becomes a RankItem.
        /// </summary>
        public static OccupationItem Create(IntPtr ptr)
        {
            OccupationItem item = new OccupationItem();
            item.score = OccupationInfo.get_score(ptr);
            item.kill = OccupationInfo.get_killpeople(ptr);
            item.flag = OccupationInfo.get_flag(ptr);
            item.occup = OccupationInfo.get_occupation(ptr);
            item.rank = OccupationInfo.get_rank(ptr);
            {
                int size = OccupationInfo.player_rank_info_size(ptr);
                IntPtr cell;
                for (int i = 0; i < size; i++)
                {
                    cell = OccupationInfo.get_player_rank_info(ptr,i);
                    item.occupPlayerRank.Add(RankItem.Create(cell));
                }
            }
            return item;
        }
    }

    /// <summary>
    /// Reads the same message type as SyncWeekData, so only the method the caller picks decides
    /// whether the data lands in qualifyingRank or weekRank.
    /// </summary>
    public void SyncQualifying(IntPtr ptr)
    {
        qualifyingRank.Clear();
        {
            int size = BeheadedCaptureFlag.BeheadedCaptureFlagRank.rank_info_size(ptr);
            IntPtr cellPtr;
            for (int i = 0; i < size; i++)
            {
                cellPtr = BeheadedCaptureFlag.BeheadedCaptureFlagRank.get_rank_info(ptr, i);
                qualifyingRank.Add(RankItem.Create(cellPtr));
            }
        }
    }

    /// <summary>
    /// Expects an OccupationInfo pointer, not a rank message. It stores both the occupation's score
    /// and its player list.
    /// </summary>
    public void SyncSelfOccuptionRank(IntPtr ptr)
    {
        selfOccuptionRank.Clear();
        occupScore = OccupationInfo.get_score(ptr);
        {
            int size = OccupationInfo.player_rank_info_size(ptr);
            IntPtr cellPtr;
            for (int i = 0; i < size; i++)
            {
                cellPtr = OccupationInfo.get_player_rank_info(ptr, i);
                selfOccuptionRank.Add(RankItem.Create(cellPtr));
            }
        }
    }

    public void SyncTotalOccupationData(IntPtr ptr)
    {
        totalOccupationData.Read(ptr);
    }

    /// <summary>
    /// Replaces the reference, so any old EndData someone else still holds keeps its old data.
    /// </summary>
    public void SyncEndData(IntPtr ptr)
    {
        this.endData = EndData.Create(ptr);
    }

    /// <summary>
    /// Clears weekRank before refilling it, so each call holds only the latest message's entries in
    /// message order.
    /// </summary>
    public void SyncWeekData(IntPtr ptr)
    {
        weekRank.Clear();
        {
            int size = BeheadedCaptureFlag.BeheadedCaptureFlagRank.rank_info_size(ptr);
            IntPtr cellPtr;
            for (int i = 0; i < size; i++)
            {
                cellPtr = BeheadedCaptureFlag.BeheadedCaptureFlagRank.get_rank_info(ptr, i);
                weekRank.Add(RankItem.Create(cellPtr));
            }
        }
    }
}

public class ContestPlayerData
{
    public int player_sn;
    public string player_name; // 玩家名字
    public int player_lv; //玩家等级
    public int player_camp; // 玩家阵营
    public string group_name; // 公会名字
    public int fight_val; // 战力
    public int rank; //排名
    public int score;//积分
    public int round;// 轮数
    public int medal;//勋章数

    public int player_occ;

    /// <summary>
    /// score, round and medal are read only when present. Otherwise they stay 0 on the new object.
    /// </summary>
    public static ContestPlayerData Create(IntPtr ptr)
    {
        ContestPlayerData data = new ContestPlayerData();
        data.player_sn = ImperialContestInfo.get_player_sn(ptr);
        data.player_name = ImperialContestInfo.get_player_name(ptr);
        data.player_lv = ImperialContestInfo.get_player_lv(ptr);
        data.player_camp = ImperialContestInfo.get_player_camp(ptr);
        data.group_name = ImperialContestInfo.get_group_name(ptr);
        data.fight_val = ImperialContestInfo.get_fight_val(ptr);
        data.rank = ImperialContestInfo.get_rank(ptr);
        data.player_occ = ImperialContestInfo.get_occupation(ptr);
        if (ImperialContestInfo.has_score(ptr))
        {
            data.score = ImperialContestInfo.get_score(ptr);
        }
        if (ImperialContestInfo.has_round(ptr))
        {
            data.round = ImperialContestInfo.get_round(ptr);
        }
        if (ImperialContestInfo.has_medal(ptr))
        {
            data.medal = ImperialContestInfo.get_medal(ptr);
        }
        return data;
    }

    /// <summary>
    /// Does the same reads onto an existing object. An optional field missing from the message
    /// keeps its previous value: a score of 50 stays 50 when has_score is false.
    /// </summary>
    public void SetProperty(IntPtr ptr)
    {
        player_sn = ImperialContestInfo.get_player_sn(ptr);
        player_name = ImperialContestInfo.get_player_name(ptr);
        player_lv = ImperialContestInfo.get_player_lv(ptr);
        player_camp = ImperialContestInfo.get_player_camp(ptr);
        group_name = ImperialContestInfo.get_group_name(ptr);
        fight_val = ImperialContestInfo.get_fight_val(ptr);
        rank = ImperialContestInfo.get_rank(ptr);
        player_occ = ImperialContestInfo.get_occupation(ptr);
        if (ImperialContestInfo.has_score(ptr))
        {
            score = ImperialContestInfo.get_score(ptr);
        }
        if (ImperialContestInfo.has_round(ptr))
        {
            round = ImperialContestInfo.get_round(ptr);
        }
        if (ImperialContestInfo.has_medal(ptr))
        {
            medal = ImperialContestInfo.get_medal(ptr);
        }
    }
}

public class ProvInfo
{
    public int player_sn = 0;
    public int level;
    public string player_name;
    public string group_name;
    public int provender_id;
    public int begin_time = 0;
    public int complete_time = 0;
    public int camp = 0;
    public int intercept_count = 0;
    public int inter_sn = 0;
    public string inter_name;

    /// <summary>
    /// Neither the timestamp, cdtime nor provYZ is filled here. provYZ is null until some caller
    /// assigns it.
    /// </summary>
    public long secondTimestamp = 0;
    public int cdtime = 0;
    public ProvYZ provYZ;
}
public class ProvYZ
{
    public float x = 0.0f;
    public float y = 0.0f;
    public float z = 0.0f;
    public int runway = 0;
}

public class ProvenderCountID
{
    public const int PROV_INTERCEPT = 1; //粮车拦截次数
    public const int PLAYER_INTERCEPT = 2; //玩家拦截次数
    public const int PROV_REFRESH = 3; //刷新粮车次数
}

public class FreeTreasureData
{
    public class UpdateData
    {
        public int score;
        public int kill_count;
        public int silver_box_count;
        public int gold_box_count;
        public int masonry_box_count;
        public int king_box_count;
    }

    public class RankInfo
    {
        public int rank;
        public string name;
        public int score;
        public int kill_count;
        public int box_count;
    }

    public UpdateData updateData = new UpdateData();
    public List<RankInfo> rankList = new List<RankInfo>();

    /// <summary>
    /// Overwrites fields on the existing updateData instance, so anyone holding that reference sees
    /// the new values.
    /// </summary>
    public void SyncUpdateData(IntPtr ptr)
    {
        updateData.score = FreeTreasure.UpdateData.get_score(ptr);
        updateData.kill_count = FreeTreasure.UpdateData.get_kill_count(ptr);
        updateData.silver_box_count = FreeTreasure.UpdateData.get_silver_box_count(ptr);
        updateData.gold_box_count = FreeTreasure.UpdateData.get_glod_box_count(ptr);
        updateData.masonry_box_count = FreeTreasure.UpdateData.get_masonry_box_count(ptr);
        updateData.king_box_count = FreeTreasure.UpdateData.get_king_box_count(ptr);
    }

    /// <summary>
    /// Clears rankList and rebuilds it in message order, with one new RankInfo per element.
    /// </summary>
    public void SyncRankInfo(IntPtr ptr)
    {
        rankList.Clear();
        {
            int size = FreeTreasure.RankList.info_size(ptr);
            IntPtr cell;
            for (int i = 0; i < size; i++)
            {
                RankInfo info = new RankInfo();
                cell = FreeTreasure.RankList.get_info(ptr, i);
                info.rank = FreeTreasure.RankInfo.get_rank(cell);
                info.name = FreeTreasure.RankInfo.get_player_name(cell);
                info.score = FreeTreasure.RankInfo.get_score(cell);
                info.kill_count = FreeTreasure.RankInfo.get_kill_count(cell);
                info.box_count = FreeTreasure.RankInfo.get_box_count(cell);
                rankList.Add(info);
            }
        }
    }
}

public class GroupFeteHistory
{
    public int time;
    public string name;
    public int actIndex;
}

public class GroupFeteData
{
    public int ikonLevel = 0;
    public int ikonExp = 0;
}

public class TerritoryInfo
{
    public int ID;
    public string GroupName;
    public string GroupLeader;
}

public class TerritoryRankInfo
{
    public int Sn;
    public int Level;
    public int Rank;
    public int Camp;
    public int Score;
    public string PlayerName;
    public string GroupName;
}

public class TerritoryGroupRanInfo
{
    public int Rank;
    public string GroupName;
    public int Score;
}

public class KingDefenceData
{
    public int mWaveCount = 0;
    public int mEnemyCount = 0;
    public int mKingHp = 0;
    public int mKingMaxHp = 0;
}

public class LuckyWheelPlayerData
{
    public int Sn;
    public string Name;
    public int Score;

    /// <summary>
    /// Reads the three fields from a LuckyWheelRankInfo pointer into a new object.
    /// </summary>
    public static LuckyWheelPlayerData CreateFromProto(IntPtr ptr)
    {
        return new LuckyWheelPlayerData
        {
            Sn = LuckyWheelRankInfo.get_player_sn(ptr),
            Name = LuckyWheelRankInfo.get_name(ptr),
            Score = LuckyWheelRankInfo.get_score(ptr),
        };
    }
}

public class OfflineArenaData
{
    public int rank;
}

public class OfflineArenaPlayerData
{
    public int Sn;
    public int rank;
    public string Name;
    public int Occupation;
    public int Level;
    public int FightValue;
}

public class OfflineArenaRecord
{
    public string Name; //玩家名字
    public int Rank_change; //排名变化
    public bool success; //成功与否
    public bool active; //发起与否
}

public class RidingAloneChallengeData
{
    public int rank;
    public int finish_level;
    public int use_time;
}

public class RidingAloneRankInfo
{
    public int sn;
    public string name;
    public int level;
    public int fight_value;
    public int finish_level;
    public int use_time;
}

/// <summary>
/// This RankItem is a struct separate from BeheadedCamptureData.RankItem. The count comes from
/// RoomEscapeRank accessors, while each entry is read through MarsTowerInfo accessors.
/// </summary>
public class RoomEscapeRankData
{
    public List<RankItem> rankList = new List<RankItem>();
    /// <summary>
    /// Being a value type, the list holds copies. To change a field, read the element, modify it
    /// and write it back to rankList.
    /// </summary>
    public struct RankItem
    {
        public int sn;
        public string name;
        public int level;
        public int fight_value;
        public int finish_level;
        public int use_time;
        public static RankItem Create(System.IntPtr ptr)
        {
            RankItem ret = new RankItem();
            ret.sn = Proto.MarsTowerInfo.get_player_sn(ptr);
            ret.name = Proto.MarsTowerInfo.get_name(ptr);
            ret.level = Proto.MarsTowerInfo.get_level(ptr);
            ret.fight_value = Proto.MarsTowerInfo.get_fight_value(ptr);
            ret.finish_level = Proto.MarsTowerInfo.get_finish_level(ptr);
            ret.use_time = Proto.MarsTowerInfo.get_use_time(ptr);

            // Each created entry writes three trace lines, so a large rank list produces many log
            // lines.
            LOG.Trace("RoomEscapeRankData name : " + ret.name);
            LOG.Trace("RoomEscapeRankData finish_level : " + ret.finish_level);
            LOG.Trace("RoomEscapeRankData use_time : " + ret.use_time);
            return ret;
        }
    }

    /// <summary>
    /// Clears first, so repeated calls replace the list instead of growing it.
    /// </summary>
    public void ReadRank(System.IntPtr ptr)
    {
        rankList.Clear();
        {
            int size = Proto.RoomEscapeRank.rank_info_size(ptr);
            System.IntPtr cellPtr;
            for (int i = 0; i < size; i++)
            {
                cellPtr = Proto.RoomEscapeRank.get_rank_info(ptr, i);
                rankList.Add(RankItem.Create(cellPtr));
            }
        }
    }
}

public struct TLPurchaseData
{
    public int index;
    public int remain;

    /// <summary>
    /// Takes the index and remaining count in that order.
    /// </summary>
    public TLPurchaseData(int i, int r)
    {
        index = i;
        remain = r;
    }
}

public class WarlordRankData
{
    public int Sn;
    public string Name;
    public int Rank;
    public int Score;
    public int Camp;
    public int Field;
    public int EvenCut;
}

public class WorldBossData
{
    public int mMyScore;
    public int mTimeLeft;
    public int mWorldBossHp;
    public int mWorldBossMaxHp;
}
