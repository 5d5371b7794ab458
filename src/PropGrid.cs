/// <summary>
/// 道具格子: the shop's page grid of items, nine a page (3 x 3), as the shop counts its pages.
/// </summary>
public class PropGrid : PageUIGrid
{
	public PropGrid()
	{
		maxPerRow = 3;
		maxPerCol = 3;
	}
}
