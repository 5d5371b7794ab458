namespace MsgPacket
{
	/// <summary>
	/// 宠物阵法: practise slot pos once (or, one-key, as far as the money goes), or bind a pet to it.
	/// </summary>
	public class ToyDeployMsg : Packet
	{
		public ToyDeployMsg(int pos) : base(Proto.Msg.Id.C2SToy_SetDeploy)
		{
			Proto.C2SToy.SetDeploy.set_pos(record, pos);
		}

		public void SetOneKey()
		{
			Proto.C2SToy.SetDeploy.set_onekey(record, true);
		}

		public void SetBindToy(int toyIndex)
		{
			Proto.C2SToy.SetDeploy.set_bind_toy(record, toyIndex);
		}
	}
}
