namespace MsgPacket
{
	/// <summary>
	/// 订单验证: hands the store's receipt to the server to verify.
	/// </summary>
	public class RequestOrderVerify : Packet
	{
		public RequestOrderVerify() : base(Proto.Msg.Id.RequestOrderVerify)
		{
		}

		public void SetReceipt(string[] receipt)
		{
			foreach (string r in receipt)
				Proto.RequestOrderVerify.add_receipt(record, r);
		}
	}
}
