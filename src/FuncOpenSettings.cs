/// <summary>
/// 功能开放设置: the game functions by id (FuncOpenDefine.IsOpen), under the name the HUD uses.
/// </summary>
public class FuncOpenSettings
{
	public enum Invoker
	{
		SOUL = FuncOpenDefine.Func.SOUL,	// 战魂
	}
}
