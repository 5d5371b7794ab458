/// <summary>
/// 调试输出
/// </summary>
public static class MyDebug
{
	public static void Log(object message)
	{
		UnityEngine.Debug.Log(message);
	}
}
