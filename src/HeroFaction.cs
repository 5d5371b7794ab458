/// <summary>
/// 阵营 (国家): 蜀, 魏, 吴 — camps 0..2.
/// </summary>
public enum HeroFaction
{
	HF_SHU,
	HF_WEI,
	HF_WU,
}
