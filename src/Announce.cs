/// <summary>
/// 公告: the server's announcement, from its Notice record.
/// </summary>
public class Announce
{
	public string Content = string.Empty;

	/// <summary>Each Notice from the server replaces Global.announce's text.</summary>
	public static void Register()
	{
		GameConnection.Register(Proto.Msg.Id.Notice, r => Global.announce.Content = Proto.Notice.get_notice(r));
	}
}
