/// <summary>
/// 宠物一个星级: the level cap, the stat scale (ten-thousandths), the exp it yields when fed to
/// another pet, the pet it converts to, and the material pet the next star needs.
/// </summary>
public class ToyStarLevelUpConfig
{
	public int needLevel;
	public int StarPropertyParam;
	public int outExpParam;
	public int ConvertID;
	public int ConvertLevel;
	public int ConvertStar;
	public int needMetrialToyID;
	public int needMetrialToyLevel;
	public int needMetrialToyStarLevel;
}
