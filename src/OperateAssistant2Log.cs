namespace MsgPacket
{
	/// <summary>
	/// 小助手运营日志: tells the server which assistant category (and entry) the player opened.
	/// </summary>
	public class OperateAssistant2Log : Packet
	{
		public OperateAssistant2Log(int category, int index) : base(Proto.Msg.Id.OperateAssistant2Log)
		{
			Proto.OperateAssistant2Log.set_category(record, category);
			Proto.OperateAssistant2Log.set_index(record, index);
		}
	}
}
