// Stand-in for the UC platform SDK's C# face: the session id of the user logged in through it. This
// phone has no UC SDK, so no one is logged in and the session id is empty.
public static class UCGameSdk
{
	public static string sid = "";

	public static string getSid()
	{
		return sid;
	}
}
