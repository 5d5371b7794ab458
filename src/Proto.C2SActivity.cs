/*
 * Declares the native entry points through which managed code reads and writes a C2SActivity
 * message that lives inside the libproto library; no managed copy of its data is ever made. Every
 * function takes the message's native handle as obj. Most parts of the message come as a pair: a
 * private presence check returning int, and a public getter returning another native handle. The
 * usual walk is to check presence, then fetch the pointer, then hand that pointer to whatever
 * reads the part. The only scalar field, subid, is set and read directly as a 32-bit int. Only
 * IntPtr and int cross the boundary, so ownership and lifetime of every pointer stay on the native
 * side.
 */
using System;
using System.Runtime.InteropServices;
public partial class Proto
{
public partial class C2SActivity
{
	/// <summary>
	/// Every import names the library as libproto with no extension, and the runtime resolves the
	/// platform's actual file. If that file can't be loaded, the first call throws
	/// DllNotFoundException. An EntryPoint string that doesn't match an export throws
	/// EntryPointNotFoundException on first call, not when the class loads. Cdecl must match how
	/// the exports were built, or the stack is left unbalanced after each call.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_subid", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_subid(IntPtr obj);
	/// <summary>
	/// val crosses by value as a 32-bit int, so any wider number must be narrowed before the call.
	/// obj must be a live C2SActivity handle, since nothing on this side checks it before the
	/// native code writes through it.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_set_subid", CallingConvention = CallingConvention.Cdecl)]
	public static extern void set_subid(IntPtr obj, int val);
	/// <summary>
	/// get_subid returns a plain int. Its result alone can't show whether subid was ever set;
	/// _has_subid, declared just above, is the separate way to ask that.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_subid", CallingConvention = CallingConvention.Cdecl)]
	public static extern int get_subid(IntPtr obj);
	// Each part: a presence check, and a pointer into this message (not freed on its own).
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_king_defence", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_king_defence(IntPtr obj);
	/// <summary>
	/// The returned IntPtr is only valid while obj is alive. Once the parent message is released,
	/// any pointer taken from it must not be used again, even though no managed object tracks that
	/// link.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_king_defence", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_king_defence(IntPtr obj);
	/// <summary>
	/// online_arena_start_match is the first of four online_arena parts. Each has its own presence
	/// check and its own getter here, and each is queried independently by name.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_online_arena_start_match", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_online_arena_start_match(IntPtr obj);
	/// <summary>
	/// As with every getter here, presence is a separate call. Callers that need to tell an absent
	/// part from a present one should call the matching _has_ function first.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_online_arena_start_match", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_online_arena_start_match(IntPtr obj);
	/// <summary>
	/// Cancelling a match uses an entry point distinct from start_match. Pairing a check with the
	/// wrong getter silently reads another part, because both share the same IntPtr-in, IntPtr-out
	/// signature.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_online_arena_cancel_match", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_online_arena_cancel_match(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_online_arena_cancel_match", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_online_arena_cancel_match(IntPtr obj);
	/// <summary>
	/// The presence check returns int rather than bool, so no Win32 BOOL marshaling is applied.
	/// Converting the value to a bool is left to the managed caller.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_online_arena_update", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_online_arena_update(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_online_arena_update", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_online_arena_update(IntPtr obj);
	/// <summary>
	/// online_arena_match_result follows the same check-then-get pairing as the other three
	/// online_arena parts.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_online_arena_match_result", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_online_arena_match_result(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_online_arena_match_result", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_online_arena_match_result(IntPtr obj);
	/// <summary>
	/// offline_arena is a separate part from the four online_arena ones, with its own entry points.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_offline_arena", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_offline_arena(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_offline_arena", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_offline_arena(IntPtr obj);
	/// <summary>
	/// mazefindgem is an odd name, and the EntryPoint string must keep exactly this spelling to
	/// match the native export.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_mazefindgem", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_mazefindgem(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_mazefindgem", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_mazefindgem(IntPtr obj);
	/// <summary>
	/// world_boss follows the usual pairing: a private int check and a public pointer getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_world_boss", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_world_boss(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_world_boss", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_world_boss(IntPtr obj);
	/// <summary>
	/// online_hook has a presence check but no getter among these declarations. From here, code can
	/// only learn whether it is set.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_online_hook", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_online_hook(IntPtr obj);
	/// <summary>
	/// riding_alone resumes the usual check-plus-getter pairing after online_hook.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_riding_alone", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_riding_alone(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_riding_alone", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_riding_alone(IntPtr obj);
	/// <summary>
	/// The question part follows the usual pairing, and its pointer stays bound to the lifetime of
	/// obj.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_question", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_question(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_question", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_question(IntPtr obj);
	/// <summary>
	/// bloody_battle, like online_hook, is declared with a presence check only.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_bloody_battle", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_bloody_battle(IntPtr obj);
	/// <summary>
	/// boat_arrow has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_boat_arrow", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_boat_arrow(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_boat_arrow", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_boat_arrow(IntPtr obj);
	/// <summary>
	/// palace_treasure has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_palace_treasure", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_palace_treasure(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_palace_treasure", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_palace_treasure(IntPtr obj);
	/// <summary>
	/// warlords has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_warlords", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_warlords(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_warlords", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_warlords(IntPtr obj);
	/// <summary>
	/// group_pray is the first of several group_ parts. Each has its own entry points; they are not
	/// one shared group object.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_group_pray", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_group_pray(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_group_pray", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_group_pray(IntPtr obj);
	/// <summary>
	/// group_fete is read in the same way as group_pray.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_group_fete", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_group_fete(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_group_fete", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_group_fete(IntPtr obj);
	/// <summary>
	/// From soul_temple through money_tree, every part is declared with a presence check alone, so
	/// these six can only be tested for presence, not read.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_soul_temple", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_soul_temple(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_open_server_gift", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_open_server_gift(IntPtr obj);
	/// <summary>
	/// limit_time_levelup and limit_time_fightval are separate presence checks with no getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_limit_time_levelup", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_limit_time_levelup(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_limit_time_fightval", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_limit_time_fightval(IntPtr obj);
	/// <summary>
	/// limit_time_gift and money_tree are also presence-only.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_limit_time_gift", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_limit_time_gift(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_money_tree", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_money_tree(IntPtr obj);
	/// <summary>
	/// provender brings back the getter pairing.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_provender", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_provender(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_provender", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_provender(IntPtr obj);
	/// <summary>
	/// group_tree resumes the group_ parts with both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_group_tree", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_group_tree(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_group_tree", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_group_tree(IntPtr obj);
	/// <summary>
	/// group_dungeon has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_group_dungeon", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_group_dungeon(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_group_dungeon", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_group_dungeon(IntPtr obj);
	/// <summary>
	/// group_territory has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_group_territory", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_group_territory(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_group_territory", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_group_territory(IntPtr obj);
	/// <summary>
	/// limit_time_levelrank is presence-only, like the other limit_time_ checks above.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_limit_time_levelrank", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_limit_time_levelrank(IntPtr obj);
	/// <summary>
	/// lucklybag is presence-only, and its odd spelling must be kept to match the export.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_lucklybag", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_lucklybag(IntPtr obj);
	/// <summary>
	/// cost_amount has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_cost_amount", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_cost_amount(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_cost_amount", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_cost_amount(IntPtr obj);
	/// <summary>
	/// pay_amount and first_pay are both declared with presence checks only.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_pay_amount", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_pay_amount(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_first_pay", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_first_pay(IntPtr obj);
	/// <summary>
	/// online_gift has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_online_gift", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_online_gift(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_online_gift", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_online_gift(IntPtr obj);
	/// <summary>
	/// tl_pay_amount is a different part from pay_amount and from tl_pay_amount_n1 further down.
	/// Each uses its own entry point, and they must not be swapped.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_tl_pay_amount", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_tl_pay_amount(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_tl_pay_amount", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_tl_pay_amount(IntPtr obj);
	/// <summary>
	/// tl_vip_lvup has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_tl_vip_lvup", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_tl_vip_lvup(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_tl_vip_lvup", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_tl_vip_lvup(IntPtr obj);
	/// <summary>
	/// mars_tower has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_mars_tower", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_mars_tower(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_mars_tower", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_mars_tower(IntPtr obj);
	/// <summary>
	/// new_levelup has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_new_levelup", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_new_levelup(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_new_levelup", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_new_levelup(IntPtr obj);
	/// <summary>
	/// fitht_val is kept exactly as named, since the EntryPoint string has to match the export
	/// character for character.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_fitht_val", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_fitht_val(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_fitht_val", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_fitht_val(IntPtr obj);
	/// <summary>
	/// horse_feedback has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_horse_feedback", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_horse_feedback(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_horse_feedback", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_horse_feedback(IntPtr obj);
	/// <summary>
	/// soul_level_up is separate from soul_temple: it has both a check and a getter, while
	/// soul_temple has only a check.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_soul_level_up", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_soul_level_up(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_soul_level_up", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_soul_level_up(IntPtr obj);
	/// <summary>
	/// equipment_val has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_equipment_val", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_equipment_val(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_equipment_val", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_equipment_val(IntPtr obj);
	/// <summary>
	/// login_gift has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_login_gift", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_login_gift(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_login_gift", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_login_gift(IntPtr obj);
	/// <summary>
	/// monthcard_gift is distinct from monthcard_presented further down. Each has its own check and
	/// getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_monthcard_gift", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_monthcard_gift(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_monthcard_gift", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_monthcard_gift(IntPtr obj);
	/// <summary>
	/// level_fund has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_level_fund", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_level_fund(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_level_fund", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_level_fund(IntPtr obj);
	/// <summary>
	/// imperial_contest has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_imperial_contest", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_imperial_contest(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_imperial_contest", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_imperial_contest(IntPtr obj);
	/// <summary>
	/// single_pay has both a check and a getter, unlike pay_amount and first_pay, which have checks
	/// only.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_single_pay", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_single_pay(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_single_pay", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_single_pay(IntPtr obj);
	/// <summary>
	/// sword_pool has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_sword_pool", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_sword_pool(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_sword_pool", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_sword_pool(IntPtr obj);
	/// <summary>
	/// sky_book has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_sky_book", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_sky_book(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_sky_book", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_sky_book(IntPtr obj);
	/// <summary>
	/// star_point has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_star_point", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_star_point(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_star_point", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_star_point(IntPtr obj);
	/// <summary>
	/// wing_feed_back has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_wing_feed_back", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_wing_feed_back(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_wing_feed_back", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_wing_feed_back(IntPtr obj);
	/// <summary>
	/// time_limit_item_exchange has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_time_limit_item_exchange", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_time_limit_item_exchange(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_time_limit_item_exchange", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_time_limit_item_exchange(IntPtr obj);
	/// <summary>
	/// costamount_cash is presence-only and is separate from cost_amount, which also has a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_costamount_cash", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_costamount_cash(IntPtr obj);
	/// <summary>
	/// tl_pay_amount_n1 has its own entry points, distinct from tl_pay_amount.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_tl_pay_amount_n1", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_tl_pay_amount_n1(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_tl_pay_amount_n1", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_tl_pay_amount_n1(IntPtr obj);
	/// <summary>
	/// cross_1v1 and cross_3v3 are separate parts, each with a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_cross_1v1", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_cross_1v1(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_cross_1v1", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_cross_1v1(IntPtr obj);
	/// <summary>
	/// cross_3v3 follows the same pairing as cross_1v1.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_cross_3v3", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_cross_3v3(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_cross_3v3", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_cross_3v3(IntPtr obj);
	/// <summary>
	/// cross_enter is presence-only, unlike the two cross_ battle parts just above.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_cross_enter", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_cross_enter(IntPtr obj);
	/// <summary>
	/// monthcard_presented has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_monthcard_presented", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_monthcard_presented(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_monthcard_presented", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_monthcard_presented(IntPtr obj);
	/// <summary>
	/// lucky_wheel has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_lucky_wheel", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_lucky_wheel(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_lucky_wheel", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_lucky_wheel(IntPtr obj);
	/// <summary>
	/// elite_dungeon has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_elite_dungeon", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_elite_dungeon(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_elite_dungeon", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_elite_dungeon(IntPtr obj);
	/// <summary>
	/// tl_pay_backamount has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_tl_pay_backamount", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_tl_pay_backamount(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_tl_pay_backamount", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_tl_pay_backamount(IntPtr obj);
	/// <summary>
	/// luck_redenvelope has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_luck_redenvelope", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_luck_redenvelope(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_luck_redenvelope", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_luck_redenvelope(IntPtr obj);
	/// <summary>
	/// tl_payback_integral is declared with a presence check only.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_tl_payback_integral", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_tl_payback_integral(IntPtr obj);
	/// <summary>
	/// room_escape has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_room_escape", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_room_escape(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_room_escape", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_room_escape(IntPtr obj);
	/// <summary>
	/// bless_temple is declared with a presence check only.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_bless_temple", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_bless_temple(IntPtr obj);
	/// <summary>
	/// free_treasure has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_free_treasure", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_free_treasure(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_free_treasure", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_free_treasure(IntPtr obj);
	/// <summary>
	/// tl_purchase has both a check and a getter.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_tl_purchase", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_tl_purchase(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_tl_purchase", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_tl_purchase(IntPtr obj);
	/// <summary>
	/// beheaded_captureflag closes the list with the usual pairing. As with every getter here, its
	/// pointer lives only as long as obj.
	/// </summary>
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_has_beheaded_captureflag", CallingConvention = CallingConvention.Cdecl)]
	private static extern int _has_beheaded_captureflag(IntPtr obj);
	[DllImport("libproto", EntryPoint = "Proto_C2SActivity_get_beheaded_captureflag", CallingConvention = CallingConvention.Cdecl)]
	public static extern IntPtr get_beheaded_captureflag(IntPtr obj);
}
}
