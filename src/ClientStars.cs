/*
 * Represents one star the client knows about: its reference id, level, experience and the
 * StarReference found through Global.stars_mgr. Create makes an entry only for an id the manager
 * resolves. ReadFromProto overwrites id, level and experience from a proto object and attaches the
 * reference only when one is found. GetFightValue turns the id and level into a combat value from
 * a per-star table in the fight value config.
 */
using System;

public class ClientStars
{
	public StarReference Prop;
	public int Ref;
	public int exp;
	public Int16 level;

	/// <summary>
	/// Only Create builds instances, so an unresolvable id yields null rather than an object
	/// without Prop.
	/// </summary>
	private ClientStars ()
	{
		level = 0;
		exp = 0;
	}

	public static ClientStars Create (int refId)
	{
		StarReference star_reference = Global.stars_mgr.GetReference (refId);
		if (star_reference == null) {
			return null;
		}

		ClientStars stars = new ClientStars ();
		stars.Prop = star_reference;
		stars.Ref = refId;

		return stars;
	}
	
	public void ReadFromProto (IntPtr obj)
	{
		this.Ref = Proto.Stars.get_type_id (obj);
		this.level = (Int16)Proto.Stars.get_level (obj);
		this.exp = Proto.Stars.get_exp (obj);
		
		// On an unknown id the method returns with Ref, level and exp already replaced, and Prop
		// keeps whatever it held before.
		StarReference reference = Global.stars_mgr.GetReference (this.Ref);
		if (reference == null) {
			return;
		}
		this.Prop = reference;
	}

	public int GetFightValue ()
	{
		int fightValue = 0;
		// Ids 1 to 7 each pick their own table, indexed by level; any other id, or a level outside
		// the table, adds nothing and the result is 0.
		switch (this.Ref) {
		case 1:
			if (this.level >= 0 && this.level < Global.config.fight_value_config.star_tanlang.Length) {
				// Table entries are ten-thousandths of 2000000 and the float result is truncated,
				// so an entry of 2500 gives 500000.
				fightValue += (int)(2000000f * (Global.config.fight_value_config.star_tanlang [this.level] / 10000f));
			} else
				break;
			break;
		case 2:
			if (this.level >= 0 && this.level < Global.config.fight_value_config.star_pojun.Length) {
				fightValue += (int)(2000000f * (Global.config.fight_value_config.star_pojun [this.level] / 10000f));
			} else
				break;
			break;
		case 3:
			if (this.level >= 0 && this.level < Global.config.fight_value_config.star_jidu.Length) {
				fightValue += (int)(2000000f * (Global.config.fight_value_config.star_jidu [this.level] / 10000f));
			} else
				break;
			break;
		case 4:
			if (this.level >= 0 && this.level < Global.config.fight_value_config.star_qisha.Length) {
				fightValue += (int)(2000000f * (Global.config.fight_value_config.star_qisha [this.level] / 10000f));
			} else
				break;
			break;
		case 5:
			if (this.level >= 0 && this.level < Global.config.fight_value_config.star_luohou.Length) {
				fightValue += (int)(2000000f * (Global.config.fight_value_config.star_luohou [this.level] / 10000f));
			} else
				break;
			break;
		case 6:
			if (this.level >= 0 && this.level < Global.config.fight_value_config.star_ziwei.Length) {
				fightValue += (int)(2000000f * (Global.config.fight_value_config.star_ziwei [this.level] / 10000f));
			} else
				break;
			break;
		case 7:
			if (this.level >= 0 && this.level < Global.config.fight_value_config.star_lianzhen.Length) {
				fightValue += (int)(2000000f * (Global.config.fight_value_config.star_lianzhen [this.level] / 10000f));
			} else
				break;
			break;
		}

		return fightValue;
	}
}
