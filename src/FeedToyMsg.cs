namespace MsgPacket
{
	/// <summary>
	/// 喂养宠物: the pets fed to pet toyIndex; without material pets it is fed with ingots.
	/// </summary>
	public class FeedToyMsg : Packet
	{
		public FeedToyMsg(int toyIndex, int[] materialToyIndexes) : base(Proto.Msg.Id.C2SToy_FeedToyResult)
		{
			Proto.C2SToy.FeedToyResult.set_toy_index(record, toyIndex);
			foreach (int index in materialToyIndexes)
				Proto.C2SToy.FeedToyResult.add_metrail_toy_indexs(record, index);
		}
	}
}
