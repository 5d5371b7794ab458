namespace MsgPacket
{
	/// <summary>
	/// 转国: asks the server to switch the player to camp (HeroFaction); the server checks the limits.
	/// </summary>
	public class SwitchCampCheck : Packet
	{
		public SwitchCampCheck(int camp) : base(Proto.Msg.Id.SwitchCampCheck)
		{
			Proto.SwitchCampCheck.set_camp(record, camp);
		}
	}
}
