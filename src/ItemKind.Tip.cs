// The names the item tip (ItemTipUI) gives some kinds.
public partial class ItemKind2
{
	public const int Material = ITEM_EQUIP_MATERIAL;	// 材料
}

public partial class ItemKind3
{
	public const int RenameCard = ITEM_CANUSE_PLAYERRENAMECARD;		// 改名卡
	public const int GroupRenameCard = ITEM_CANUSE_GROUPRENAMECARD;	// 公会改名卡
	public const int EQUIP_COMPOSE = ITEM_EQUIP_METERAL_COMPOSE;		// 装备合成
	public const int SOUL = ITEM_CANUSE_SOUL_TOKEN;					// 战魂令: exchanged for a companion
}
