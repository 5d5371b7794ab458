/// <summary>
/// 手柄A键快捷: a window that takes the gamepad's A key while it is open (it registers itself with
/// NewGamePadKeyAHandle).
/// </summary>
public interface IKeyAFunc
{
	void HandleKeyAPress();
}
