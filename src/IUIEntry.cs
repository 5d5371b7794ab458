/// <summary>
/// 界面入口: a window that the activity screens open; GetDefineID names its definition.
/// </summary>
public interface IUIEntry
{
	int GetDefineID();
}
