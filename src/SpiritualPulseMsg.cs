using System;

namespace MsgPacket
{
	/// <summary>
	/// 灵脉请求: one request of the pulse screen; index is the recipe or the bag index where op takes one.
	/// </summary>
	public class SpiritualPulseMsg : Packet
	{
		public SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op op) : base(Proto.Msg.Id.C2SSpiritualPulse)
		{
			Proto.C2SSpiritualPulse.set_op(record, op);
		}

		public SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op op, int index) : this(op)
		{
			Proto.C2SSpiritualPulse.set_index(record, index);
		}
	}
}
