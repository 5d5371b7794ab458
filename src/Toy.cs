/*
 * Models a pet with three ToySkill slots, both tied to reference and config data found by id. A
 * Toy reads itself and its skills from a proto object. It then tells how many levels fed
 * experience buys under the star level's cap, how much experience it yields when consumed, and
 * whether it can serve as main or material in star advancement. Its combat value sets the sort
 * order.
 */
using System;

public class ToySkill : ClientSkill
{
	public int exp;

	/// <summary>
	/// Builds the skill item's name followed by ' X' and the item count for the current level, such
	/// as 'Name X3'; an unknown item gives an empty string, and a missing config or out-of-range
	/// level gives the name alone.
	/// </summary>
	public string ForgetString ()
	{
		string str = string.Empty;
		int itemId = ToyProxy.config.toySkillItem;
		ItemReference reference = Global.item_mgr.GetReference (itemId);
		if (reference == null)
			return str;
		str += reference.Name;
		ToySkillLearnConfig config = ToyProxy.GetSkillConfig (this.refid);
		if (config == null)
			return str;
		if (this.level < 0 || this.level >= config.toySkillExpToSkillItemCount.Length)
			return str;
		str += " X" + config.toySkillExpToSkillItemCount [this.level];
		
		return str;
	}
	
	/// <summary>
	/// Both cost lookups return 0 when the skill has no config, and otherwise index the config
	/// tables by the current level.
	/// </summary>
	public int NeedExp ()
	{
		ToySkillLearnConfig config = ToyProxy.GetSkillConfig (this.refid);
		if (config == null)
			return 0;
		return config.levelUpNeedExp [this.level];
	}

	public int NeedMoney ()
	{
		ToySkillLearnConfig config = ToyProxy.GetSkillConfig (this.refid);
		if (config == null)
			return 0;
		return config.levelUpNeedAmount [this.level];
	}

	/// <summary>
	/// exp is stored even when the skill reference is missing; ProcessEffect runs only when it is
	/// found.
	/// </summary>
	public override void Read (IntPtr obj)
	{
		refid = (short)Proto.ToySkillData.get_ref_id (obj);
		level = Proto.ToySkillData.get_level (obj);
		reference = Global.sr_mgr.GetReference (refid);
		exp = Proto.ToySkillData.get_exp (obj);
		if (reference == null) {
			LOG.Debug ("skill reference not found: {0}", refid);
			return;
		}
		ProcessEffect ();
	}
}


public class Toy : IComparable<Toy>
{
	public int index;
	public int refId;
	public string name;
	
	public int level = 1;
	public int starLevel = 1;
	public int exp;
	
	public long sn;
	
	/// <summary>
	/// Stays -1 until ReadFromProto copies the bound deploy from the proto.
	/// </summary>
	private int bind_deploy_ = -1;

	public ToyReference prop;
	/// <summary>
	/// Three slots indexed by the position sent in the proto; null marks an empty slot.
	/// </summary>
	public ToySkill[] skils = new ToySkill[3];

	public Toy ()
	{
		exp = 0;
		level = 1;
		starLevel = 1;
	}
	public int BindDeploy {
		get {
			return this.bind_deploy_;
		}
		set {
			bind_deploy_ = value;
		}
	}
	/// <summary>
	/// Adds the fed exp to the stored exp and spends it level by level up to the star config's
	/// needLevel; effectiveexp is the part of the fed amount used. From level 1 with exp 20,
	/// feeding 100 with NeedExp 50 then 80 and cap 3 gives level 2 and effectiveexp 100; with cap 2
	/// it gives level 2 and effectiveexp 50 - 20 = 30.
	/// </summary>
	public int FeedLevel (int exp, out int effectiveexp)
	{
		// returns the new level after gained the exp args.
		
		exp += this.exp;
		effectiveexp = 0;
		
		int maxlv = this.CurretnStarLeveConfig ().needLevel;
		int curlv = this.level;
		
		for (int i = this.level; i < maxlv; i++) {
			if (exp < this.prop.LevelConfig [i].NeedExp) {
				effectiveexp += exp;
				effectiveexp -= this.exp;
				return curlv;
			}
			
			curlv++;
			
			effectiveexp += this.prop.LevelConfig [i].NeedExp;
			exp -= this.prop.LevelConfig [i].NeedExp;
		}
		
		effectiveexp -= this.exp;
		return curlv;
	}

	/// <summary>
	/// Same scheme for a skill, capped by the toy's own level and priced by levelUpNeedExp; a
	/// missing skill or config returns 0 with effectiveexp 0.
	/// </summary>
	public int FeedSkillLevel (int skillid, int exp, out int effectiveexp)
	{
		effectiveexp = 0;
		ToySkill skill = this.GetSkill (skillid);
		
		if (skill == null) {
			return 0;
		}
		
		exp += skill.exp;
		
		ToySkillLearnConfig skillstar = ToyProxy.GetSkillConfig (skillid);
		
		if (skillstar == null) {
			return 0;
		}
		
		int curlv = skill.level;
		
		for (int i = skill.level; i < this.level; i++) {
			if (exp < skillstar.levelUpNeedExp [i]) {
				effectiveexp += exp;
				effectiveexp -= skill.exp;
				return curlv;
			}
			
			curlv++;
			effectiveexp += skillstar.levelUpNeedExp [i];
			exp -= skillstar.levelUpNeedExp [i];
		}
		
		effectiveexp -= skill.exp;
		return curlv;
	}
    /// <summary>
    /// Returns -1 for a level outside LevelConfig instead of indexing it.
    /// </summary>
    public int CurretnLeveApprid()
    {
        if (level < 0 || level >= prop.LevelConfig.Length)
        {
            return -1;
        }

        return prop.LevelConfig[level].ApprId;
    }
	public ToyLevelUpConfig CurretnLeveConfig ()
	{
		if (level < 0 || level >= prop.LevelConfig.Length) {
			MyDebug.Log("error level : " + level);
		}
		return prop.LevelConfig [level];
	}

	public ToyStarLevelUpConfig CurretnStarLeveConfig ()
	{
		if (starLevel < 1 || starLevel >= prop.StarLevelConfig.Length) {
			MyDebug.Log ("error starLevel : " + level);
		}
		return prop.StarLevelConfig [starLevel];
	}

	public ToySkill GetSkill (int skillid)
	{
		for (int k = 0; k < this.skils.Length; k++) {
			ToySkill skill = this.skils [k];
			if (skill != null && skill.refid == skillid) {
				return skill;
			}
		}
		return null;
	}

	public bool HasSkill (int skillid)
	{
		for (int i = 0; i < this.skils.Length; i++) {
			ToySkill skill = this.skils [i];
			if (skill != null && skill.refid == skillid) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Finds the toy named by the star config's ConvertID and returns its appearance id at
	/// ConvertLevel, or -1 when that toy or level does not exist.
	/// </summary>
	public int AdmixApprid ()
	{
		ToyStarLevelUpConfig currentConfig = CurretnStarLeveConfig ();
		int admixToyId = currentConfig.ConvertID;
		ToyReference aidToyReference = Global.toy_mgr.GetReference (admixToyId);
		if (aidToyReference == null) {
			return -1;
		}

		if (currentConfig.ConvertLevel < 0 || currentConfig.ConvertLevel >= aidToyReference.LevelConfig.Length) {
			return -1;
		}
		return aidToyReference.LevelConfig [currentConfig.ConvertLevel].ApprId;
	}

	// 检查是否可以进行进阶增幅
	public bool CanBeAdmixMain ()
	{
		ToyStarLevelUpConfig currentConfig = CurretnStarLeveConfig ();
		// 1.检查等级
		if (this.level != currentConfig.needLevel) {
			return false;
		}

		// 2.检查是否已满级
		if (this.starLevel == this.prop.MaxStarLevel) {
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// A material toy must match the config's toy id, level and star level exactly; a higher level
	/// does not qualify.
	/// </summary>
	public bool CanBeAdmixAid (ToyStarLevelUpConfig config)
	{
		if (this.refId != config.needMetrialToyID) {
			return false;
		}

		if (this.level != config.needMetrialToyLevel) {
			return false;
		}

		//3.检查进阶等级
		if (this.starLevel != config.needMetrialToyStarLevel) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Uses the same cap as FeedLevel, so feeding is possible only below the star config's
	/// needLevel.
	/// </summary>
	public bool CanFeed ()
	{
		return this.level < this.CurretnStarLeveConfig ().needLevel;
	}

	/// <summary>
	/// Sums stored exp, the NeedExp of each level below the current one and the star config's
	/// outExpParam: exp 10, NeedExp 30 and 50, level 2 and outExpParam 40 give 130. A level not
	/// below the LevelConfig length adds no level exp.
	/// </summary>
	public int GetExpOut ()
	{
		int exp = 0;
		exp += this.exp;
		for (int i = 0; i < this.level; i++) {
			if (this.level < this.prop.LevelConfig.Length)
				exp += this.prop.LevelConfig [i].NeedExp;
		}
		if (this.starLevel >= 0 && this.starLevel < this.prop.StarLevelConfig.Length) {
			ToyStarLevelUpConfig starConfig = this.prop.StarLevelConfig [this.starLevel];
			exp += starConfig.outExpParam;
		}
		return exp;
	}

	public int fightVale {
		get {
			int fightValue = 0;
			
			// A pet without a reference has no quality, so its level and star count for nothing.
			if (this.prop != null && this.level >= 0 && this.level < Global.config.fight_value_config.toy_level.Length
				&& this.starLevel >= 0 && this.starLevel < Global.config.fight_value_config.toy_star.Length
				&& this.prop.Quality >= 0 && this.prop.Quality < Global.config.fight_value_config.toy_quality.Length) {
				// Long arithmetic with truncating division after each factor; entries are
				// ten-thousandths, so level 5000, star 20000 and quality 10000 give 144000 * 0.5 *
				// 2 * 1 = 144000.
				fightValue += (int)(144000L * Global.config.fight_value_config.toy_level [this.level] / 10000L
						* Global.config.fight_value_config.toy_star [this.starLevel] / 10000L
						* Global.config.fight_value_config.toy_quality [this.prop.Quality] / 10000L);
			}
			
			for (int i = 0; i < this.skils.Length; i++) {
				if (this.skils [i] != null && this.skils [i].level >= 0 && this.skils [i].level < Global.config.fight_value_config.toy_skill_level.Length) {
					int toy_skill_param = MiscFightValueParamConfigProxy.GetToySkillParam (this.skils [i].refid);
					// Each skill adds 120000 scaled by its level entry and its own parameter, both
					// in ten-thousandths: 10000 and 5000 give 60000.
					fightValue += (int)(120000L * Global.config.fight_value_config.toy_skill_level [this.skils [i].level] / 10000L * toy_skill_param / 10000L);
				}
			}

			return fightValue;
		}
		
	}

	public void ReadFromProto (IntPtr obj)
	{
		this.sn = Proto.ToyData.get_sn (obj);
		this.refId = Proto.ToyData.get_ref_id (obj);
		this.exp = Proto.ToyData.get_exp (obj);
		this.level = Proto.ToyData.get_level (obj);
		this.starLevel = Proto.ToyData.get_starlevel (obj);
		this.bind_deploy_ = Proto.ToyData.get_bind_deploy (obj);
		this.prop = Global.toy_mgr.GetReference (refId);
		if (prop == null)
		{
			MyDebug.Log("宠物未配置，id为：" + refId);
		}
		// Without a custom name, the reference name is used (none for a pet without a reference).
		if (Proto.ToyData.has_name (obj)) {
			this.name = Proto.ToyData.get_name (obj);
		} else if (prop != null) {
			this.name = prop.Name;
		}
		// Clears all three slots first so a skill absent from this proto does not survive from an
		// earlier read.
		for (int i = 0; i < 3; ++i) {
			this.skils [i] = null;
		}
		if (Proto.ToyData.has_skills (obj)) {
			IntPtr skls = Proto.ToyData.get_skills (obj);
			int cnt = Proto.ToySkillArray.skill_size (skls);
			for (int i = 0; i < cnt; ++i) {
				int pos = Proto.ToySkillArray.get_index (skls, i);
				IntPtr skl = Proto.ToySkillArray.get_skill (skls, i);
				// pos must be 0 to 2, the slot count; the order of entries in the proto does not
				// matter.
				this.skils [pos] = new ToySkill ();
				this.skils [pos].Read (skl);
			}
		}
	}
	
	/// <summary>
	/// Sorts descending by fight value, then quality, then star level; prop must be set whenever
	/// fight values tie.
	/// </summary>
	public int CompareTo (Toy other)
	{
		int res = other.fightVale - this.fightVale;
		if (res == 0) {
			res = other.prop.Quality - this.prop.Quality;
		}
		if (res == 0) {
			res = other.starLevel - this.starLevel;
		}
		return res;
	}
}
