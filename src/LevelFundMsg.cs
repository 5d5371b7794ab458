namespace MsgPacket
{
	/// <summary>
	/// 等级基金: C2SActivity LEVEL_FUND, buying a fund of a type or claiming the awards.
	/// </summary>
	public class LevelFundMsg : Packet
	{
		public LevelFundMsg() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.LEVEL_FUND);
		}

		public void Buy(int type)
		{
			Proto.C2SActivity.LevelFund.set_buy(Proto.C2SActivity.get_level_fund(record), type);
		}

		public void Award()
		{
			Proto.C2SActivity.LevelFund.get_award(Proto.C2SActivity.get_level_fund(record));
		}
	}
}
