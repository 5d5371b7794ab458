using System.Reflection;
using UnityEngine;

/// <summary>
/// 物品表的一行. Qualities run ItemQuality.WHITE (0) .. PERFECT_YELLOW (5); the colour helpers
/// index their tables with it.
/// </summary>
public class ItemReference
{
	// 品质的颜色, white .. gold
	static readonly string[] qualityColors = { "ffffff", "00ff00", "0096ff", "c800ff", "ff8000", "ffd700" };

	public int ID;
	public string Name;
	public string IconFile;
	// 模型资源
	public string Resource;
	public int Quality;
	// 大类, 小类, 细类 (ItemKind1, ItemKind2, ItemKind3)
	public int IK1;
	public int IK2;
	public int IK3;
	// 装备的品阶
	public int ItemLevel;
	public int SellPrice;
	public string Comment;
	public bool CanUse;
	// 使用条件 (any one of them; a treasure map's: ItemUseConditionConfig.AREA, the spot p1..p4)
	public ItemUseConditionConfig[] UseConditionOr;
	// 持有效果 (the first is the one the quality screen shows)
	public HoldEffect[] HoldEffect;
	// 每个品质的效果, quality 0 first: the highest quality is the last
	public QualityEffectConfig[] QualityEffect;
	// 转换到下一品阶的消耗 (null: the item does not convert)
	public ItemsConfig[] EquipConvertCost;
	// 合成: CompoundCount of this material make one CompoundID (0: none); 分解 into DeCompoundID
	public int CompoundID;
	public int CompoundCount;
	public int DeCompoundID;

	// 物品大类 (ItemKind1)
	public enum BigType
	{
		EQUIPMENT = ItemKind1.EQUIP,
	}

	// 宠物技能书
	public bool isToySkillBook
	{
		get { return IK3 == ItemKind3.ITEM_CANUSE_TOY_SKILL_BOOK; }
	}

	// 丹药
	public bool isSpiritualMedecine
	{
		get { return IK3 == ItemKind3.ITEM_MISC_PRECIOUSMEDICINES; }
	}

	/// <summary>
	/// 品质颜色的 NGUI 标记, e.g. "[00ff00]" for green.
	/// </summary>
	public static string GetColorStrByQulity(int quality)
	{
		return "[" + qualityColors[quality] + "]";
	}

	public static Color GetColorByQuality(int quality)
	{
		int rgb = System.Convert.ToInt32(qualityColors[quality], 16);
		return new Color((rgb >> 16) / 255f, (rgb >> 8 & 0xff) / 255f, (rgb & 0xff) / 255f);
	}

	/// <summary>
	/// 文字加上品质颜色: "[00ff00]name[-]".
	/// </summary>
	public static string GetColorByQulityEn(int quality, string text)
	{
		return GetColorStrByQulity(quality) + text + "[-]";
	}

	/// <summary>
	/// 品质的名称 ("白色", "绿色", ...): the EditorEnum name of the ItemQuality constant.
	/// </summary>
	public static string GetColorDisplayByQuality(int quality)
	{
		foreach (FieldInfo f in typeof(ItemQuality).GetFields())
			if (f.IsLiteral && (int)f.GetValue(null) == quality && f.IsDefined(typeof(EditorEnumAttribute), false))
				return ((EditorEnumAttribute)f.GetCustomAttributes(typeof(EditorEnumAttribute), false)[0]).Name;
		return string.Empty;
	}
}
