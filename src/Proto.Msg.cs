using System;
using System.Runtime.InteropServices;

public partial class Proto {
/// <summary>
/// Any record, reached by the message id of the frames that carry it (native/libproto/shim_net.cc):
/// the game connection makes, reads and writes records with these. A handle from Create is also a
/// handle of its record type, for that record's own setters and getters, and needs Free exactly once.
/// </summary>
public partial class Msg {
    /// <summary>
    /// The message ids of proto/MsgId.proto, with the same values: each is named after the record
    /// its frames hold.
    /// </summary>
    public enum Id {
        RandomKey = 1,
        LoginToServer = 2,
        C2SActivity = 3,

        // start and login: 10-49
        LoginToCrossServer = 10,
        LoginResult = 11,
        FuncOpen = 12,
        CrossServer = 13,

        // pay and statistics: 50-69
        RequestOrder = 50,
        RequestOrderVerify = 51,
        StartOrder = 52,

        // settings and gamepad: 70-99
        BreakTrap = 70,
        OperateAssistant2Log = 71,
        Notice = 72,

        // toys: 100-149
        ToyArray = 100,
        ToyDeployArray = 101,
        C2SToy_FeedToyResult = 102,
        C2SToy_SetDeploy = 103,
        C2SToy_SetToy = 104,
        C2SToy_ToySkillDeleteWhenLearn = 105,
        C2SToy_ToySkillIndex = 106,
        C2SToy_ToySkillLearn = 107,
        C2SToy_UpdateToySkills = 108,

        // souls: 150-199
        SoulArray = 150,
        TurnSoul = 151,
        EvolutionSoul = 152,
        SoulEquip = 153,

        // equipment: 200-249
        EquipEnchance = 200,
        EquipRandomProperty = 201,
        ConfirmEquipRandomProperty = 202,
        EquipQualityLevelUp = 203,
        BagUseItem = 204,
        BuyStoreItem = 205,
        BagInfo = 210,
        ItemSlot = 211,
        BaseProperty = 212,
        ItemEffect = 213,
        EquipRandomResult = 214,
        EquipConvertResult = 215,

        // spiritual pulse: 250-299
        SpiritualPulse = 250,
        C2SSpiritualPulse = 251,
        C2SExtData = 252,

        // friends and shops: 300-349
        GetRelationList = 300,
        RelationList = 301,
        AddRelation = 302,
        RemoveRelation = 303,
        FindPlayer = 304,
        FindPlayerResult = 305,
        QueryPlayerInfo = 306,
        TrumpetChat = 307,
        MysteryShop = 308,
        LootStore = 309,
        QueryPlayerInfoResult = 310,

        // activities: 350-399
        ExtData = 350,

        // activity screens: 400-449
        SwitchCampCheck = 400,
        HolidayActivityRequest = 401,
        HolidayActivityContent = 402,

        // assets and stars: 450-499
        TreasuryMessage = 450,
        Stars = 451,
        Team_MemberInfo = 452,
        Team_MemberCurrentInfo = 453,
    }

    /// <summary>
    /// A new record of the type id carries; IntPtr.Zero when the schema has no record for id.
    /// </summary>
    [DllImport("libproto", EntryPoint="create_Proto_Msg", CallingConvention=CallingConvention.Cdecl)]public static extern IntPtr Create(Id id);
    [DllImport("libproto", EntryPoint="free_Proto_Msg", CallingConvention=CallingConvention.Cdecl)]public static extern void Free(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_Msg_parse_from_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Parse(IntPtr obj, byte[] buf, int size);
    [DllImport("libproto", EntryPoint="Proto_Msg_byte_size", CallingConvention=CallingConvention.Cdecl)]public static extern int ByteSize(IntPtr obj);
    [DllImport("libproto", EntryPoint="Proto_Msg_serialize_to_buf", CallingConvention=CallingConvention.Cdecl)]public static extern int Serialize(IntPtr obj, [Out] byte[] buf, int size);
}

}
