/// <summary>
/// 粮车拦截: the level gap the server sends when the players are too far apart
/// </summary>
public enum InterceptPeopleLevel
{
	LevelOutOfBal = 200,
}
