namespace MsgPacket
{
	/// <summary>
	/// 脱离卡死: asks the server to move the player off a spot where they are stuck.
	/// </summary>
	public class BreakTrap : Packet
	{
		public BreakTrap() : base(Proto.Msg.Id.BreakTrap)
		{
		}
	}
}
