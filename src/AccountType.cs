/// <summary>
/// 账号类型: the platform an account logs in through; the login sends it as "type=" + its name.
/// </summary>
public enum AccountType
{
	zw,	// the game's own accounts (no platform)
	fd,	// HeyShell
	gh,	// Ghost
}
