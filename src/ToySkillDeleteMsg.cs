namespace MsgPacket
{
	/// <summary>
	/// 替换技能: the slot whose skill gives way to the skill pet toyIndex has just learned.
	/// </summary>
	public class ToySkillDeleteMsg : Packet
	{
		public ToySkillDeleteMsg(int toyIndex, int slot) : base(Proto.Msg.Id.C2SToy_ToySkillDeleteWhenLearn)
		{
			Proto.C2SToy.ToySkillDeleteWhenLearn.set_toy_index(record, toyIndex);
			Proto.C2SToy.ToySkillDeleteWhenLearn.set_toy_skill_index(record, slot);
		}
	}
}
