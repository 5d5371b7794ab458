/// <summary>
/// 方位: where a spot lies from the player (Treasury's hint), East being larger X and North larger Z.
/// </summary>
public enum DirectOfRoleType
{
	East,
	West,
	South,
	North,
	NorthEast,
	NorthWest,
	SouthEast,
	SouthWest,
}
