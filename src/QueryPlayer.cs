/// <summary>
/// 查看玩家: the player whose details the client asked the server for.
/// </summary>
public class QueryPlayer
{
	static QueryPlayer instance_ = new QueryPlayer();

	public static QueryPlayer GetInstance()
	{
		return instance_;
	}

	public static void SendQuery(int sn)
	{
		using (var packet = new MsgPacket.QueryPlayerInfo(sn))
			packet.Send();
	}
}
