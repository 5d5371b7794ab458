/// <summary>
/// 世界BOSS的子ID (C2SActivity.WorldBoss.subid); BOSS_KILLED carries no part
/// </summary>
public enum SubWorldBoss
{
	S2C_BOSS_HP = 2,
	S2C_MY_SCORE = 3,
	S2C_OPEN_RANK_LIST = 4,
	S2C_PLAYER_AWARD = 5,
	S2C_BOSS_KILLED = 6,
}
