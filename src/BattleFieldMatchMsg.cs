/*
 * Builds the battlefield matching request: the constructor turns start into subid 3 or 4 and
 * fetches the matching empty request part.
 */
namespace MsgPacket
{
	/// <summary>
	/// 战场匹配: C2SActivity online_arena_start_match (subid 3) or online_arena_cancel_match (4).
	/// </summary>
	public class BattleFieldMatchMsg : Packet
	{
		public BattleFieldMatchMsg(bool start) : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, start ? 3 : 4);
			if (start)
				Proto.C2SActivity.get_online_arena_start_match(record);
			else
				Proto.C2SActivity.get_online_arena_cancel_match(record);
		}
	}
}
