using System.Collections.Generic;

/// <summary>
/// 聊天: the chat's messages.
/// </summary>
public class Chat
{
	public static Chat Instance = new Chat();

	// 系统频道的消息, oldest first
	public readonly List<string> systemMsgs = new List<string>();

	/// <summary>
	/// 系统消息: a line on the system channel.
	/// </summary>
	public static void AddChatSystemMsg(string msg)
	{
		Instance.systemMsgs.Add(msg);
		LOG.Trace("[系统] " + msg);
	}

	/// <summary>
	/// 小喇叭: the text goes to every player (the server spends the horn).
	/// </summary>
	public void SendTrumpetChat(string text)
	{
		using (var packet = new MsgPacket.TrumpetChat(text))
			packet.Send();
	}
}
