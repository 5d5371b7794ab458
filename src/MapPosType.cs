/// <summary>
/// Codes 1 to 20 name map positions used as spawn, revive or preparation points in ordinary maps
/// and in each battle mode. There is no 0 entry, so a zero value matches none of them. Positions
/// come in consecutive per-side groups: three border revive points, two arena spawns, two Warlords
/// spawns and two Warlords revives, four guild territory preparation points, left and right country
/// war points, and one point per camp for the melee. Because each group is consecutive, base plus
/// side index reaches the matching entry: BORD_RELIVE_0 (3) plus 2 gives 5, BORD_RELIVE_2.
/// </summary>
public class MapPosType
{
    [EditorEnumAttribute("默认复活点")]
    public const int DEFAULT_RELIVE = 1;
    [EditorEnumAttribute("默认出生点")]
    public const int INIT_POS = 2;
    [EditorEnumAttribute("边境-阵营0复活点")]
    public const int BORD_RELIVE_0 = 3;
    [EditorEnumAttribute("边境-阵营1复活点")]
    public const int BORD_RELIVE_1 = 4;
    [EditorEnumAttribute("边境-阵营2复活点")]
    public const int BORD_RELIVE_2 = 5;
    [EditorEnumAttribute("竞技场-出生点0")]
    public const int ARENA_INIT_POS_0 = 6;
    [EditorEnumAttribute("竞技场-出生点1")]
    public const int ARENA_INIT_POS_1 = 7;
    [EditorEnumAttribute("群雄逐鹿-董卓势力，出生点0")]
    public const int Warlorads_INIT_POS_0 = 8;
    [EditorEnumAttribute("群雄逐鹿-诸侯势力，出生点1")]
    public const int Warlorads_INIT_POS_1 = 9;
    [EditorEnumAttribute("群雄逐鹿-董卓势力，复活点0")]
    public const int Warlorads_RELIVE_POS_0 = 10;
    [EditorEnumAttribute("群雄逐鹿-诸侯势力，复活点1")]
    public const int Warlorads_RELIVE_POS_1 = 11;
    [EditorEnumAttribute("帮会领地战-准备点0")]
    public const int GroupTerritory_INIT_POS_0 = 12;
    [EditorEnumAttribute("帮会领地战-准备点1")]
    public const int GroupTerritory_INIT_POS_1 = 13;
    [EditorEnumAttribute("帮会领地战-准备点2")]
    public const int GroupTerritory_INIT_POS_2 = 14;
    [EditorEnumAttribute("帮会领地战-准备点3")]
    public const int GroupTerritory_INIT_POS_3 = 15;
    [EditorEnumAttribute("国战-出生点/复活点(左)")]
    public const int CountryWar_INIT_POS_Left = 16;
    [EditorEnumAttribute("国战-出生点/复活点(右)")]
    public const int CountryWar_INIT_POS_Right = 17;
    [EditorEnumAttribute("混战-(蜀国)出生点/复活点")]
    public const int CountryMelee_Camp0_INIT_POS = 18;
    [EditorEnumAttribute("混战-(魏国)出生点/复活点")]
    public const int CountryMelee_Camp1_INIT_POS = 19;
    [EditorEnumAttribute("混战-(吴国)出生点/复活点")]
    public const int CountryMelee_Camp2_INIT_POS = 20;
    
}
