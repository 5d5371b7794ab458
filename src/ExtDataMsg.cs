using System;

namespace MsgPacket
{
	/// <summary>
	/// 扩展数据请求: asks for the player's extension data of a type.
	/// </summary>
	public class ExtDataMsg : Packet
	{
		public ExtDataMsg(int type) : base(Proto.Msg.Id.C2SExtData)
		{
			Proto.C2SExtData.set_type(record, type);
		}
	}
}
