namespace MsgPacket
{
	/// <summary>
	/// 请求订单: asks the server for a pay order of this amount.
	/// </summary>
	public class RequestOrder : Packet
	{
		public RequestOrder() : base(Proto.Msg.Id.RequestOrder)
		{
		}

		public void SetAmount(int amount) { Proto.RequestOrder.set_amount(record, amount); }

		public void SetTokens(string[] tokens)
		{
			foreach (string t in tokens)
				Proto.RequestOrder.add_tokens(record, t);
		}
	}
}
