namespace MsgPacket
{
	/// <summary>
	/// 宠物技能: learn skillId into slot of pet toyIndex; without a skill id, forget the slot's skill.
	/// </summary>
	public class ToySkillMsg : Packet
	{
		public ToySkillMsg(int toyIndex, int slot) : base(Proto.Msg.Id.C2SToy_ToySkillIndex)
		{
			Proto.C2SToy.ToySkillIndex.set_toy_index(record, toyIndex);
			Proto.C2SToy.ToySkillIndex.set_toy_skill_index(record, slot);
		}

		public void SetSkill(int skillId)
		{
			Proto.C2SToy.ToySkillIndex.set_toy_skill_id(record, skillId);
		}
	}
}
