using System;

namespace MsgPacket
{
	/// <summary>
	/// 消息包: one record sent to the game server as one frame. A packet class passes its message id
	/// to this constructor, which creates the record, and writes its fields into record with that
	/// record's Proto setters; Send frames it onto the game connection; Dispose frees it.
	/// </summary>
	public abstract class Packet : IDisposable
	{
		readonly Proto.Msg.Id id;
		protected IntPtr record;

		protected Packet(Proto.Msg.Id id)
		{
			this.id = id;
			record = Proto.Msg.Create(id);
		}

		public void Send()
		{
			byte[] payload = new byte[Proto.Msg.ByteSize(record)];
			Proto.Msg.Serialize(record, payload, payload.Length);
			GameConnection.Send(id, payload);
		}

		public void Dispose()
		{
			if (record != IntPtr.Zero)
				Proto.Msg.Free(record);
			record = IntPtr.Zero;
		}
	}
}
