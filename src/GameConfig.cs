/*
 * Gathers one settings object per game feature behind public auto-properties, giving one root
 * object from which other code reaches every feature's configuration. The constructor gives nearly
 * every property a fresh default instance, but horse_cost, equipEnchance_Lucky_config,
 * quick_get_config and country_war get none and stay null until something assigns them. Each
 * property carries CategoryAttribute and DescriptionAttribute from System.ComponentModel. These
 * are metadata that reflection or TypeDescriptor-based tools read to group and label properties,
 * and they have no effect on reading or writing them. Apart from the constructor there is no
 * logic: no validation, no shared state beyond the properties, and no required order of calls.
 */
using System.ComponentModel;

/// <summary>
/// All members are reference-typed auto-properties with public setters, so passing a GameConfig
/// around shares every sub-config: a change made through one holder's reference is seen by every
/// other holder of the same instance.
/// </summary>
public class GameConfig
{
	/// <summary>
	/// Each assignment is independent, since no constructor call here receives another property as
	/// an argument, so reordering these statements changes nothing in the result. A property
	/// declared in the class without a matching line here starts as null, as four of the declared
	/// properties do. Code walking a fresh instance must check those for null before using them.
	/// </summary>
	public GameConfig()
	{
		// 经验
		delta_level_exp = new IntArray();

		// 道具检取通知
		pickup_item_notice = new IntArray();

		// 技能学习配置
		learn_skill = new LearnSkillConfig();

		// 字符串常量
		strings = new ConstString();
		// client_strings gets its own ClientConstString next to the ConstString in strings. Both
		// share the "字符串" category, so a category-grouped view lists them together while their
		// descriptions tell the server-side and client-side constants apart.
		client_strings = new ClientConstString(); // 客户端

		// 礼包卡配置
		card_mgr = new CardMgr();

		// IB商城
		store_setting = new IBStoreSettings();

		// 关系配置
		relationship = new RelationshipConfig();

        //每日签到
		sign_manager = new SignManager();

        // 装备品质提升消耗
        equip_quality = new EquipQualityLevelUpCostConfig();

        // 装备洗练消耗
        equip_random_cost = new EquipRandomPropertyCostConfig();

        // 装备重铸获得
        equip_recast_get = new EquipRecastGetConfig();

        // 装备品质影响强化
        equip_quality_affect = new EquipQualityAffect();

        // 祈星消耗
        star_soul_cost = new StarSoulCostConfig();

        //血瓶自动消耗
        hp_bottle = new HpBottleConfig();

        //离线经验
        offlineExp_config = new OfflineExpConfigArray();

        //活跃度
        active = new ActiveOptionConfig();

        //信息推送
        item_push = new ItemPushConfig();

        //剧情副本
        story_dungeon = new StoryDungeonConfig();

        //精英副本
        elite_dungeon = new EliteDungeonConfig();

        //千里走单骑
        riding_alone = new RidingAloneConfig();

        //汉帝守卫战
        king_defence = new KingDefenceConfig();

        //在线竞技场
        online_arena = new OnlineArenaConfig();

        //离线竞技场
        offline_arena = new OfflineArenaConfig();

        //世界BOSS
        world_boss = new WorldBossConfig();

        //迷宫寻宝
        mazefindgemConfig = new MazeFindGemArray();

        //信息提示
        allpromptconfig = new AllPromptConfig();

        //OnlineHook
        online_hook_conf = new OnlineHookConfig();

        //帮会系统
        groupConfig = new GroupConfig();

        //vip有关
        vip_reward_config = new VipConfig();
        // vip_cards_config and vip_reward_config are separate objects of different types that
        // share the "vip" category; editing one has no effect on the other.
        vip_cards_config = new QuickVipCards();

        //装备隐藏属性
        hidden_attr_config = new HiddenAttrsConfig();

        //国家
        country = new CountryConfig();

        //军令
        military_order_config = new MilitaryOrderConfig();

        //天书领悟配置
        sky_book_config = new SkyBookGraspConfig();

        //答题
        question = new QuestionConfig();

        //快速购买
        quick_buygrids_config = new QuickBuyGrids();

        //血战长坂坡
        bloody_battle = new BloodyBattleConfig();

        //草船借箭配置
        boat_arrow = new BoatArrowConfig();

        //皇榜任务奖励倍率
        emperor_config = new EmperorConfig();

        //Boss选择
        boss_select = new BossSelectConfig();

        //帮会祈福
        group_pray = new GroupPrayConfig();

        //群雄逐鹿
        warlords_config = new WarlordsConfig();

        //皇宫夺宝
        palace_treasure_config = new PalaceTreasureConfig();

        // 摇钱树配置
        money_tree = new MoneyTreeConfig();

        //祭神配置
        group_fete = new GroupFeteConfig();

        //帮会任务配置
        group_quest_config = new GroupQuestConfig();

        //战神殿
        soul_temple = new SoulTempleConfig();

        //开服七天礼
        open_server_gift = new OpenServerGiftConfig();

        //限时冲级配置
        limit_time_levelup = new LimitTimeLevelUpConfig();

        //限时战斗力配置
        limit_time_fightvalue = new LimitTimeFightValueConfig();

        //限时多倍配置
        limit_time_multi = new LimitTimeMultiConfig();

        //限时礼包配置
        limit_time_gift = new LimitTimeGiftConfig();

        //押运粮草配置
        provender = new ProvenderConfig();

        //帮会神树配置
        group_tree_config = new GroupTreeConfig();

        //帮会副本配置
        group_dungeon_config = new GroupDungeonConfig();

        //选择阵营
        choose_camp = new ChooseCampConfig();

        //帮派领地战
        group_territory = new GroupTerritoryBattleConfig();

        // limit_time_levelrank has no comment here; its property is described as a level ranking
        // and placed in the "限时活动" category together with limit_time_multi.
        limit_time_levelrank = new LimitTimeLevelRankCfg();

        //坐骑装备
        horse_equips = new HorseEquips();

        //坐骑培养顶值
        horse_train_max = new HorseTrainMaxProperty();

        //坐骑培养步长
        horse_train_step = new HorseTrainStepProperty();

        //坐骑avatar
        horse_avatar = new HorseAvatarsConfig();

        // pay holds the PayConfig exposed under the "充值" category. It is distinct from
        // payawards_config and first_pay_award_config, which are built near the end of this
        // constructor with their own types.
        pay = new PayConfig();

        //占星经验暴击
        star_cirt_config = new StarCritConfig();

        //战斗力计算参数
        fight_value_config = new FightValueParamConfig();

        // cost_amount (TLCostAmountArrayConfig) and cost_amount_award (CostAmountConfig, built
        // further down) have similar names but different types and categories. Code must pick the
        // property by the type it needs.
        cost_amount = new TLCostAmountArrayConfig();

        //福袋
        luckly_bag = new TLLucklyBagConfig();

        //战魂升级属性参数
        soullevelup_config = new SoulLevelUpFactorConfig();

        //装备随机属性最大值
        equip_randompropertyvalue = new EquipRandomFightValueConfig();

        //在线送礼配置
        online_gift = new OnlineGiftConfig();

        //反馈配置
        feed_back = new FeedbackConfig();

        //坐骑装备显示
        horse_equip_show = new HorseEquipShowConfig();

        //限时充值
        tl_pay_amount = new TLPayAmountArrayConfig();

        //限时充值 N选1
        tl_pay_amount_n1 = new TLPayAmountArrayConfig();

        //杂项参数
        misc_factor = new MiscFactorConfig();

        //限时VIP冲级
        tl_vip_lvup = new TLVipLvUpArrayConfig();

        //农场
        farm_config = new FarmConfig();

        //战神塔
        mars_tower = new MarsTowerConfig();

        //限时活动通用配置
        tl_levelup = new TimeLimitLevelUpActivityConfig();
        // tl_levelup (TimeLimitLevelUpActivityConfig) and limit_time_levelup
        // (LimitTimeLevelUpConfig) are different types whose properties carry the same category
        // and description text, "限时冲级配置". A tool grouping by those attributes shows both under one
        // heading, so tell them apart by property name or type.
        tl_common_config = new LimitTimeCommonConfig();

        //系统开放
        open_system = new OpenSystemConfig();
        // open_system_view is paired with open_system: both properties sit in the "系统开放" category,
        // and the view one is described as the prompt shown for a system opening.
        open_system_view = new OpenSystemViewConfig();

        //衰减配置
        decline = new DeclineConfig();

        //御前比武
        imperial_contest = new ImperialContestConfig();

        //等级基金
        levelfund_config = new LevelFundConfig();

        //登录送礼
        logingift_config = new LoginGiftConfig();

        //翅膀
        wing_config = new WingConfig();

        //边境boss
        borderboss_config = new BorderBossConfig();

        //神兵
        godweapon_config = new GodWeaponConfig();

        //御剑池
        sword_pool_config = new SwordPoolConfig();

        //单次充值返利
        single_pay = new SinglePayConfig();

        //消耗元宝返利
        cost_amount_award = new CostAmountConfig();

        //限时物品兑换
        time_limit_item_exchange = new TimeLimitItemExchangeConfig();

        //月签到
        month_sign_config = new MonthSignConfig();

        //Vip等级邮件奖励
        vip_level_reward_config = new VipLevelRewardConfig();

        //任务集市邮件奖励
        task_market_reward_config = new TaskMarketRewardConfig();

        //坐骑培养战斗力计算参数
        horse_train_fight_value_config = new HorseTrainFightValueConfig();

        //跨服竞技场1v1
        cross_1v1_config = new Cross1V1Config();

        //跨服竞技场3v3
        cross_3v3_config = new Cross3V3Config();

        //渠道优先级
        channel_priority = new ChannelPriority();

        //月卡充值积分活动
        monthcardscore_config = new MonthCardScoreConfig();

        //幸运大转盘
        lucky_wheel_config = new LuckyWheelAwardConfig();

        //三国混战配置
        country_melee = new CountryMeleeConfig();

        //限时充值返现元宝
        tl_pay_backamount = new TLPayBackAmountArrayConfig();

        //福运红包
        luck_red_envelope = new LuckRedEnvelopeConfig();

        //灵脉配置
        spiritual_pulse = new SpiritualPulseConfig();

        //宠物配置
        toy_config = new ToyConfig();

        //应用宝礼包配置
        yyb_award_config = new YingYongBaoAwardConfig();

        //限时累计充值积分
        tl_payback_integral = new TLPayBackIntegralConfig();

        //华容道
        room_escape = new RoomEscapeConfig();
        
        //祈福神殿
        bless_temple = new BlessTempleConfig();

        //渠道版署特殊功能开关
        special_system_open = new SpcecialSystemOpen();

        //选择国家人数限制
        choose_camp_limit_config = new ChooseCampLimitConfig();

        //战魂修炼属性参数
        soulpractice_config = new SoulPracticeFactorConfig();

        //自由夺宝
        free_treasure_config = new FreeTreasureConfig();

        //战魂装备
        soul_equip_config = new SoulEquipConfig();

        //充值奖励配置
        payawards_config = new PayAwardsConfig();

        //首充奖励配置
        first_pay_award_config = new FirstPayAwardConfig();

        //限时团购配置
        tl_purchase_config = new LTPurchaseConfig();

        //斩将夺旗配置
        beheaded_captureflag_config = new BeheadedCaptureFlagConfig();

        //小喇叭
        horn_config = new HornConfig();

        //叛国
        switch_camp_config = new SwitchCampConfig();
    }

    /// <summary>
    /// The order of attributes on a property doesn't matter; the properties below list Category and
    /// Description in varying order with the same effect. The description ties this array to
    /// experience decay by level difference from a monster. How the array is indexed is decided by
    /// whatever reads it, not here.
    /// </summary>
    [DescriptionAttribute("与怪物等级差,经验衰减")]
    [CategoryAttribute("经验")]
    public IntArray delta_level_exp
    {
        // The getter hands back the stored IntArray itself, so code that changes its contents
        // changes this configuration for every holder of this GameConfig.
        get;
        // The setter stores whatever it is given, including null, without any check. After null is
        // stored, a later member access through this property throws NullReferenceException.
        set;
    }

    /// <summary>
    /// strings starts as a fresh ConstString from the constructor, so its constants are whatever
    /// that type's constructor provides until something fills or replaces it.
    /// </summary>
    [CategoryAttribute("字符串"), DescriptionAttribute("服务端用到的字符串常量")]
    public ConstString strings
    {
        get;
        set;
    }

    [CategoryAttribute("字符串"), DescriptionAttribute("客户端用到的字符串常量")]
    public ClientConstString client_strings
    {
        get;
        set;
    }

    /// <summary>
    /// Description and category here name the same feature in different words. They are independent
    /// strings, and nothing requires them to match each other or to be unique across properties.
    /// </summary>
    [DescriptionAttribute("礼包卡配置"), CategoryAttribute("礼包卡")]
    public CardMgr card_mgr
    {
        get;
        set;
    }

    [DescriptionAttribute("IB商城配置"), CategoryAttribute("IB商城")]
    public IBStoreSettings store_setting
    {
        get;
        // Replacing store_setting swaps the whole IBStoreSettings object; anyone still holding the
        // previous instance keeps reading the old values.
        set;
    }

    [CategoryAttribute("关系"), DescriptionAttribute("关系相应配置")]
    public RelationshipConfig relationship
    {
        get;
        set;
    }

    /// <summary>
    /// pickup_item_notice is built second in the constructor but declared here. Declaration order
    /// in this class follows no rule tied to construction order, and neither order affects the
    /// values held.
    /// </summary>
    [CategoryAttribute("道具检取通知"), DescriptionAttribute("道具ID列表")]
    public IntArray pickup_item_notice
    {
        // This is the same IntArray type as delta_level_exp but a separate instance, so edits to
        // one list never show up in the other.
        get;
        set;
    }

    [DescriptionAttribute("技能学习"), CategoryAttribute("技能学习配置")]
    public LearnSkillConfig learn_skill
    {
        get;
        set;
    }

    //每日签到
    [CategoryAttribute("签到"), DescriptionAttribute("签到")]
    public SignManager sign_manager
    {
        // Like every auto-property here, the getter and setter do nothing beyond reading and
        // writing the property's backing field.
        get;
        set;
    }

    // 装备品质提升消耗
    [CategoryAttribute("装备品质提升消耗"), DescriptionAttribute("装备品质提升消耗")]
    public EquipQualityLevelUpCostConfig equip_quality
    {
        get;
        set;
    }

    // 装备洗练消耗
    [DescriptionAttribute("装备洗练消耗"), CategoryAttribute("装备随机(洗练)消耗")]
    public EquipRandomPropertyCostConfig equip_random_cost
    {
        // The category text adds a parenthetical to the description, so equip_random_cost appears
        // under a category label that no other property shares.
        get;
        set;
    }

    //  装备重铸获得
    [DescriptionAttribute("装备重铸获得"), CategoryAttribute("装备重铸获得")]
    public EquipRecastGetConfig equip_recast_get
    {
        get;
        set;
    }

    // 装备品质影响强化
    [DescriptionAttribute("装备品质影响强化"), CategoryAttribute("装备品质影响强化")]
    public EquipQualityAffect equip_quality_affect
    {
        get;
        set;
    }

    //祈星消耗
    [DescriptionAttribute("祈星消耗"), CategoryAttribute("祈星消耗")]
    public StarSoulCostConfig star_soul_cost
    {
        get;
        set;
    }

    //血瓶自动消耗
    [DescriptionAttribute("血瓶配置"), CategoryAttribute("血瓶配置")]
    public HpBottleConfig hp_bottle
    {
        get;
        set;
    }

    //活跃度
    [CategoryAttribute("活跃度配置"), DescriptionAttribute("活跃度配置")]
    public ActiveOptionConfig active
    {
        get;
        set;
    }

    //离线经验(离线系统)
    [DescriptionAttribute("离线配置"), CategoryAttribute("离线经验")]
    public OfflineExpConfigArray offlineExp_config
    {
        // offlineExp_config is constructed right after hp_bottle but declared after active. Its
        // description text and its category text differ, so the two labels shown for it are not
        // the same.
        get;
        set;
    }

    // 信息推送
    [CategoryAttribute("信息推送"), DescriptionAttribute("道具推送")]
    public ItemPushConfig item_push
    {
        get;
        set;
    }

    //剧情副本
    [CategoryAttribute("活动"), DescriptionAttribute("剧情副本")]
    public StoryDungeonConfig story_dungeon
    {
        // story_dungeon opens a run of properties sharing the single "活动" category, ending with
        // group_pray. A category-grouped view places all of them under that one heading regardless
        // of their types.
        get;
        set;
    }

    //精英副本
    [DescriptionAttribute("精英副本"), CategoryAttribute("活动")]
    public EliteDungeonConfig elite_dungeon
    {
        get;
        set;
    }

    //千里走单骑
    [DescriptionAttribute("千里走单骑"), CategoryAttribute("活动")]
    public RidingAloneConfig riding_alone
    {
        get;
        set;
    }

    //汉帝守卫战
    [CategoryAttribute("活动"), DescriptionAttribute("汉帝守卫战")]
    public KingDefenceConfig king_defence
    {
        get;
        set;
    }

    //在线竞技场
    [DescriptionAttribute("在线竞技场"), CategoryAttribute("活动")]
    public OnlineArenaConfig online_arena
    {
        get;
        set;
    }

    //离线竞技场
    [DescriptionAttribute("离线竞技场"), CategoryAttribute("活动")]
    public OfflineArenaConfig offline_arena
    {
        get;
        set;
    }

    //世界BOSS
    [DescriptionAttribute("世界BOSS"), CategoryAttribute("活动")]
    public WorldBossConfig world_boss
    {
        get;
        set;
    }

    //迷宫寻宝
    [DescriptionAttribute("迷宫寻宝"), CategoryAttribute("活动")]
    public MazeFindGemArray mazefindgemConfig
    {
        // mazefindgemConfig is typed as MazeFindGemArray, and unlike its snake_case neighbours its
        // name is mixed case. Code locating properties by name through reflection must use this
        // exact spelling.
        get;
        set;
    }

    //血战长坂坡
    [DescriptionAttribute("血战长坂坡"), CategoryAttribute("活动")]
    public BloodyBattleConfig bloody_battle
    {
        get;
        set;
    }

    //BOSS选择
    [DescriptionAttribute("Boss选择"), CategoryAttribute("活动")]
    public BossSelectConfig boss_select
    {
        get;
        set;
    }

    //帮会祈福
    [CategoryAttribute("活动"), DescriptionAttribute("帮会祈福")]
    public GroupPrayConfig group_pray
    {
        get;
        set;
    }

    //信息提示
    [CategoryAttribute("信息提示"), DescriptionAttribute("信息提示")]
    public AllPromptConfig allpromptconfig
    {
        get;
        set;
    }

    [DescriptionAttribute("vip奖励"), CategoryAttribute("vip")]
    public VipConfig vip_reward_config
    {
        get;
        set;
    }

    [DescriptionAttribute("vip卡快速购买"), CategoryAttribute("vip")]
    public QuickVipCards vip_cards_config
    {
        get;
        set;
    }

    //OnlineHook
    [CategoryAttribute("OnlineHook"), DescriptionAttribute("OnlineHook")]
    public OnlineHookConfig online_hook_conf
    {
        get;
        set;
    }


    //帮会系统
    [CategoryAttribute("社交"), DescriptionAttribute("帮会系统")]
    public GroupConfig groupConfig
    {
        // groupConfig is the only property in the "社交" category. Other group-related settings such
        // as group_pray, group_fete and group_quest_config sit under categories of their own.
        get;
        set;
    }

    //装备隐藏属性
    [CategoryAttribute("装备隐藏属性"), DescriptionAttribute("装备隐藏属性")]
    public HiddenAttrsConfig hidden_attr_config
    {
        get;
        // hidden_attr_config's setter, like the others, replaces the whole HiddenAttrsConfig
        // rather than merging values into the existing one.
        set;
    }

    //国家
    [CategoryAttribute("国家"), DescriptionAttribute("国家")]
    public CountryConfig country
    {
        get;
        set;
    }

    //军令
    [CategoryAttribute("军令"), DescriptionAttribute("军令")]
    public MilitaryOrderConfig military_order_config
    {
        get;
        set;
    }

    //天书领悟配置
    [DescriptionAttribute("天书领悟"), CategoryAttribute("天书领悟")]
    public SkyBookGraspConfig sky_book_config
    {
        get;
        set;
    }

    //答题
    [DescriptionAttribute("答题配置"), CategoryAttribute("答题配置")]
    public QuestionConfig question
    {
        // question follows the same pattern: a default instance from the constructor, replaced as
        // a whole through the setter. The quick_buygrids_config property that follows is written
        // on one line with the same meaning as the expanded form.
        get;
        set;
    }

    //快速购买
    [DescriptionAttribute("快速购买格子"), CategoryAttribute("快速购买格子")]
    public QuickBuyGrids quick_buygrids_config { get; set; }

    //草船借箭配置
    [CategoryAttribute("草船借箭配置"), DescriptionAttribute("草船借箭配置")]
    public BoatArrowConfig boat_arrow
    {
        // From here on most properties use identical category and description text, so in a
        // category-grouped view each of them forms a heading of its own.
        get;
        set;
    }

    //皇榜任务奖励倍率
    [CategoryAttribute("皇榜任务奖励倍率"), DescriptionAttribute("皇榜任务奖励倍率")]
    public EmperorConfig emperor_config
    {
        get;
        set;
    }

    //群雄逐鹿配置
    [DescriptionAttribute("群雄逐鹿配置"), CategoryAttribute("群雄逐鹿配置")]
    public WarlordsConfig warlords_config
    {
        get;
        set;
    }

    //皇宫夺宝配置
    [CategoryAttribute("皇宫夺宝"), DescriptionAttribute("皇宫夺宝")]
    public PalaceTreasureConfig palace_treasure_config
    {
        get;
        set;
    }

	// 摇钱树配置
	[CategoryAttribute("摇钱树配置")]
	[DescriptionAttribute("摇钱树配置")]
	public MoneyTreeConfig money_tree { get; set; }

	/// <summary>
	/// 祭神配置
	/// </summary>
	[CategoryAttribute("帮会祭神配置"), DescriptionAttribute("帮会祭神配置")]
	public GroupFeteConfig group_fete{ get; set; } 

	/// <summary>
	/// 帮会任务配置
	/// </summary>
	[CategoryAttribute("帮会任务配置"), DescriptionAttribute("帮会任务配置")]
	public GroupQuestConfig group_quest_config { get; set; } 

	//战神殿
	[CategoryAttribute("战神殿配置"), DescriptionAttribute("战神殿配置")]
	public SoulTempleConfig soul_temple{ get; set;}

	//开服七天礼
	[CategoryAttribute("开服七天礼配置"), DescriptionAttribute("开服七天礼配置")]
	public OpenServerGiftConfig open_server_gift{ get; set; }

	//限时冲级配置
	[CategoryAttribute("限时冲级配置"), DescriptionAttribute("限时冲级配置")]
	public LimitTimeLevelUpConfig limit_time_levelup{ get; set; }

	//限时战斗力配置
	[CategoryAttribute("限时战斗力配置"), DescriptionAttribute("限时战斗力配置")]
	public LimitTimeFightValueConfig limit_time_fightvalue{ get; set; }

	//限时多倍配置
	[CategoryAttribute("限时活动"), DescriptionAttribute("限时多倍配置")]
	public LimitTimeMultiConfig limit_time_multi{ get; set; }

	//限时礼包配置
	[CategoryAttribute("限时礼包配置"), DescriptionAttribute("限时礼包配置")]
	public LimitTimeGiftConfig limit_time_gift{ get; set; }

	//押运粮草配置
	[CategoryAttribute("押运粮草配置"), DescriptionAttribute("押运粮草配置")]
	public ProvenderConfig provender { get; set; }

	//帮会神树配置
	[CategoryAttribute("帮会神树"), DescriptionAttribute("帮会神树")]
	public GroupTreeConfig group_tree_config { get; set; }

	//帮会副本配置
	[CategoryAttribute("帮会副本"), DescriptionAttribute("帮会副本")]
	public GroupDungeonConfig group_dungeon_config { get; set; }

	//选择阵营
	[CategoryAttribute("选择阵营"), DescriptionAttribute("选择阵营")]
	public ChooseCampConfig choose_camp { get; set; }

	//帮会领地战配置
	[CategoryAttribute("帮会领地战配置"), DescriptionAttribute("帮会领地战配置")]
	public GroupTerritoryBattleConfig group_territory { get; set; }

	/// <summary>
	/// limit_time_levelrank shares the "限时活动" category with limit_time_multi. Other time-limited
	/// settings such as limit_time_gift and tl_common_config each have a category of their own.
	/// </summary>
	[CategoryAttribute("限时活动"), DescriptionAttribute("等级排行榜")]
	public LimitTimeLevelRankCfg limit_time_levelrank { get; set; }

	//坐骑装备
	[CategoryAttribute("坐骑装备"), DescriptionAttribute("坐骑装备")]
	public HorseEquips horse_equips { get; set; }

	//坐骑培养顶值
	[CategoryAttribute("坐骑培养顶值")]
	[DescriptionAttribute("坐骑培养顶值")]
	public HorseTrainMaxProperty horse_train_max { get; set; }

	//坐骑培养步长
	[CategoryAttribute("坐骑培养步长")]
	[DescriptionAttribute("坐骑培养步长")]
	public HorseTrainStepProperty horse_train_step { get; set; }

	//坐骑avatar
	[CategoryAttribute("坐骑avatar")]
	[DescriptionAttribute("坐骑avatar")]
	public HorseAvatarsConfig horse_avatar { get; set; }

	//坐骑培养消耗
	[CategoryAttribute("坐骑培养消耗"), DescriptionAttribute("坐骑培养消耗")]
	public HorseCostConfig horse_cost { get; set; }

	//充值
	[CategoryAttribute("充值"), DescriptionAttribute("充值配置")]
	public PayConfig pay { get; set; }

	//占星经验暴击
	[CategoryAttribute("占星经验暴击"), DescriptionAttribute("占星经验暴击")]
	public StarCritConfig star_cirt_config { get; set; }

	//战斗力计算参数
	[CategoryAttribute("战斗力计算参数"), DescriptionAttribute("战斗力计算参数")]
	public FightValueParamConfig fight_value_config { get; set; }

	//累计消费元宝活动 
	[CategoryAttribute("累计消费元宝"), DescriptionAttribute("累计消费元宝")]
	public TLCostAmountArrayConfig cost_amount { get; set; }

	/// <summary>
	/// luckly_bag has only attributes and no preceding comment. It is set in the constructor, so it
	/// starts as a default TLLucklyBagConfig.
	/// </summary>
	[CategoryAttribute("福袋"), DescriptionAttribute("福袋")]
	public TLLucklyBagConfig luckly_bag { get; set; }

	//战魂升级属性参数
	[DescriptionAttribute("战魂升级属性参数"), CategoryAttribute("战魂升级属性参数")]
	public SoulLevelUpFactorConfig soullevelup_config { get; set;}

	//装备随机属性最大值
	[CategoryAttribute("装备随机属性最大值"), DescriptionAttribute("装备随机属性最大值")]
	public EquipRandomFightValueConfig equip_randompropertyvalue{ get; set;}

	//限时冲级配置
	[CategoryAttribute("限时冲级配置"), DescriptionAttribute("限时冲级配置")]
	public TimeLimitLevelUpActivityConfig tl_levelup { get; set; }

	//在线送礼配置
	[CategoryAttribute("在线送礼配置"), DescriptionAttribute("在线送礼配置")]
	public OnlineGiftConfig online_gift { get; set; }

	//回流活动配置
	[CategoryAttribute("回归反馈"), DescriptionAttribute("回归反馈")]
	public FeedbackConfig feed_back { get; set; }

	//坐骑装备显示
	[CategoryAttribute("坐骑装备显示")]
	[DescriptionAttribute("坐骑装备显示")]
	public HorseEquipShowConfig horse_equip_show { get; set; }

	//限时充值
	[CategoryAttribute("限时充值"), DescriptionAttribute("限时充值")]
	public TLPayAmountArrayConfig tl_pay_amount { get; set; }

	//限时充值 N选1
	[CategoryAttribute("限时充值 N选1"), DescriptionAttribute("限时充值 N选1")]
	public TLPayAmountArrayConfig tl_pay_amount_n1 { get; set; }

	//杂项参数
	[CategoryAttribute("杂项参数"), DescriptionAttribute("杂项参数")]
	public MiscFactorConfig misc_factor { get; set; }

	//限时VIP冲级
	[CategoryAttribute("限时VIP冲级"), DescriptionAttribute("限时VIP冲级")]
	public TLVipLvUpArrayConfig tl_vip_lvup { get; set; }

	//农场
	[CategoryAttribute("农场"), DescriptionAttribute("农场")]
	public FarmConfig farm_config { get; set; }

	//战神塔
	[CategoryAttribute("战神塔"), DescriptionAttribute("战神塔")]
	public MarsTowerConfig mars_tower { get; set; }

	//限时活动通用配置
	[CategoryAttribute("限时活动通用配置"), DescriptionAttribute("限时活动通用配置")]
	public LimitTimeCommonConfig tl_common_config { get; set; }


	//系统开放
	[CategoryAttribute("系统开放"), DescriptionAttribute("系统开放")]
	public OpenSystemConfig open_system { get; set; }
	//系统开放提示
	[CategoryAttribute("系统开放"), DescriptionAttribute("系统开放提示")]
	public OpenSystemViewConfig open_system_view { get; set; }

	//衰减配置
	[CategoryAttribute("衰减配置"), DescriptionAttribute("衰减配置")]
	public DeclineConfig decline { get; set; }

	//装备强化祝福值
	[CategoryAttribute("装备强化祝福值"), DescriptionAttribute("装备强化祝福值")]
	public EquipEnchanceLuckyConfig equipEnchance_Lucky_config { get; set; }

	/// <summary>
	/// quick_get_config is not set by the constructor, so it is null on a fresh GameConfig. It also
	/// differs in type and category from quick_buygrids_config, whose category reads "快速购买格子".
	/// </summary>
	[CategoryAttribute("快速购买"), DescriptionAttribute("快速购买")]
	public QuickGetItemConfig quick_get_config { get; set; }

	//御前比武
	[CategoryAttribute("御前比武"), DescriptionAttribute("御前比武")]
	public ImperialContestConfig imperial_contest { get; set; }

	//等级基金
	[CategoryAttribute("等级基金"), DescriptionAttribute("等级基金")]
	public LevelFundConfig levelfund_config { get; set; }

	//登录送礼
	[CategoryAttribute("登录送礼"), DescriptionAttribute("登录送礼")]
	public LoginGiftConfig logingift_config { get; set; }

	//翅膀
	[CategoryAttribute("翅膀"), DescriptionAttribute("翅膀")]
	public WingConfig wing_config { get; set; }

	//边境boss
	[CategoryAttribute("边境boss"), DescriptionAttribute("边境boss")]
	public BorderBossConfig borderboss_config { get; set; }

	//神兵
	[CategoryAttribute("神兵"), DescriptionAttribute("神兵")]
	public GodWeaponConfig godweapon_config { get; set; }

	//国战
	[CategoryAttribute("国战"), DescriptionAttribute("国战")]
	public CountryWarConfig country_war { get; set; }

	//三国混战
	[CategoryAttribute("三国混战"), DescriptionAttribute("三国混战")]
	public CountryMeleeConfig country_melee { get; set; }

	//御剑池
	[CategoryAttribute("御剑池"), DescriptionAttribute("御剑池")]
	public SwordPoolConfig sword_pool_config { get; set; }

	/// <summary>
	/// single_pay is set in the constructor, as is cost_amount_award below it. Earlier,
	/// tl_pay_amount and tl_pay_amount_n1 share the TLPayAmountArrayConfig type but get two
	/// separate instances, so the N-choose-1 variant can be configured apart from the plain one.
	/// </summary>
	[CategoryAttribute("单次充值返利"), DescriptionAttribute("单次充值返利")]
	public SinglePayConfig single_pay { get; set; }

	//消耗元宝返利
	[CategoryAttribute("消耗元宝返利"), DescriptionAttribute("消耗元宝返利")]
	public CostAmountConfig cost_amount_award { get; set; }


	//限时物品兑换
	[CategoryAttribute("限时物品兑换"), DescriptionAttribute("限时物品兑换")]
	public TimeLimitItemExchangeConfig time_limit_item_exchange { get; set; }

	//月签到
	[CategoryAttribute("月签到"), DescriptionAttribute("月签到")]
	public MonthSignConfig month_sign_config {get; set;}


	//Vip等级邮件奖励
	[CategoryAttribute("Vip等级邮件奖励"), DescriptionAttribute("Vip等级邮件奖励")]
	public VipLevelRewardConfig vip_level_reward_config {get; set;}

	//任务集市邮件奖励
	[CategoryAttribute("任务集市邮件奖励"), DescriptionAttribute("任务集市邮件奖励")]
	public TaskMarketRewardConfig task_market_reward_config {get; set;}

	//坐骑培养战斗力计算参数
	[CategoryAttribute("坐骑培养战斗力计算参数"), DescriptionAttribute("坐骑培养战斗力计算参数")]
	public HorseTrainFightValueConfig horse_train_fight_value_config { get; set; }

	//跨服竞技场1v1
	[CategoryAttribute("跨服竞技场1v1"), DescriptionAttribute("跨服竞技场1v1")]
	public Cross1V1Config cross_1v1_config { get; set; }

	//跨服竞技场3v3
	[CategoryAttribute("跨服竞技场3v3"), DescriptionAttribute("跨服竞技场3v3")]
	public Cross3V3Config cross_3v3_config { get; set; }

	//渠道优先级
	[CategoryAttribute("渠道优先级"), DescriptionAttribute("渠道优先级")]
	public ChannelPriority channel_priority { get; set; }

	//月卡充值积分活动
	[CategoryAttribute("月卡充值积分"), DescriptionAttribute("月卡充值积分")]
	public MonthCardScoreConfig monthcardscore_config { get; set; }

	//幸运大转盘
	[CategoryAttribute("幸运大转盘"), DescriptionAttribute("幸运大转盘")]
	public LuckyWheelAwardConfig lucky_wheel_config { get; set; }

	//限时充值返现元宝 
	[CategoryAttribute("限时充值返现元宝"), DescriptionAttribute("限时充值返现元宝")]
	public TLPayBackAmountArrayConfig tl_pay_backamount { get; set; }

	//福运红包
	[CategoryAttribute("福运红包"), DescriptionAttribute("福运红包")]
	public LuckRedEnvelopeConfig luck_red_envelope { get; set; }

	//灵脉配置
	[CategoryAttribute("灵脉配置"), DescriptionAttribute("灵脉配置")]
	public SpiritualPulseConfig spiritual_pulse { get; set; }

	// 应用宝礼包配置
	[CategoryAttribute("应用宝礼包配置"), DescriptionAttribute("应用宝礼包配置")]
	public YingYongBaoAwardConfig yyb_award_config { get; set; }

	//限时累计充值积分
	[CategoryAttribute("限时累计充值积分"), DescriptionAttribute("限时累计充值积分")]
	public TLPayBackIntegralConfig tl_payback_integral { get; set; }

	//宠物配置
	[CategoryAttribute("宠物配置")]
	[DescriptionAttribute("宠物配置")]
	public ToyConfig toy_config { get; set; }

	//华容道
	[CategoryAttribute("华容道"), DescriptionAttribute("华容道")]
    public RoomEscapeConfig room_escape { get; set; }
    
    //祈福神殿
	[CategoryAttribute("祈福神殿"), DescriptionAttribute("祈福神殿")]
    public BlessTempleConfig bless_temple { get; set; }

	//渠道版署特殊功能开关
	[CategoryAttribute("渠道版署特殊功能开关"), DescriptionAttribute("渠道版署特殊功能开关")]
	public SpcecialSystemOpen special_system_open { get; set; }

	//选择国家人数限制
	[CategoryAttribute("选择国家人数限制"), DescriptionAttribute("选择国家人数限制")]
	public ChooseCampLimitConfig choose_camp_limit_config { get; set; }

	//战魂修炼属性参数
	[CategoryAttribute("战魂修炼属性参数")]
	[DescriptionAttribute("战魂修炼属性参数")]
	public SoulPracticeFactorConfig soulpractice_config { get; set; }

	//自由夺宝
	[CategoryAttribute("自由夺宝"), DescriptionAttribute("自由夺宝")]
	public FreeTreasureConfig free_treasure_config { get; set; }

	//战魂装备
	[CategoryAttribute("战魂装备"), DescriptionAttribute("战魂装备")]
	public SoulEquipConfig soul_equip_config { get; set; }

	//充值奖励配置
	[CategoryAttribute("充值奖励配置")]
	[DescriptionAttribute("充值奖励配置")]
	public PayAwardsConfig payawards_config { get; set; }

	//首充奖励配置
	[CategoryAttribute("首充奖励配置")]
	[DescriptionAttribute("首充奖励配置")]
	public FirstPayAwardConfig first_pay_award_config { get; set; }

	//限时团购配置
	[CategoryAttribute("限时团购配置"), DescriptionAttribute("限时团购配置")]
	public LTPurchaseConfig tl_purchase_config { get; set; }

	//斩将夺旗配置
	[CategoryAttribute("斩将夺旗配置")]
	[DescriptionAttribute("斩将夺旗配置")]
	public BeheadedCaptureFlagConfig beheaded_captureflag_config { get; set; }

	//小喇叭
	[CategoryAttribute("小喇叭")]
	[DescriptionAttribute("小喇叭")]
	public HornConfig horn_config { get; set; }

	//叛国
	[CategoryAttribute("叛国"), DescriptionAttribute("叛国")]
	public SwitchCampConfig switch_camp_config {get;set;}
}
