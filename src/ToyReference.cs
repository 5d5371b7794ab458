/// <summary>
/// 宠物表的一行. LevelConfig is indexed by the pet's level, StarLevelConfig by its star level.
/// </summary>
public class ToyReference
{
	public int ID;
	public string Name;
	public int Quality;
	// 头像 (res/gui/&lt;Icon&gt;.tex)
	public string Icon;
	public string Description;
	public int MaxStarLevel;
	// 合成宠物所需的碎片
	public int NeedDebrisItemId;
	public int NeedDebrisItemCount;
	public ToyLevelUpConfig[] LevelConfig;
	public ToyStarLevelUpConfig[] StarLevelConfig;
}
