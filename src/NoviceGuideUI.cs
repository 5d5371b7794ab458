using UnityEngine;

/// <summary>
/// 新手引导: the guide step the player is on (Novice_Action_None: none) and the arrow that shows
/// what to press next. The screens name the steps with these ints or their own int constants.
/// </summary>
public class NoviceGuideUI : MonoBehaviour
{
	public enum ArrowDir
	{
		UP,
		DOWN,
		RIGHT,
	}

	// 引导步骤 (in the same numbering as the ints below)
	public enum NoviceAction
	{
		NA_UseBagItem = 5,	// 使用背包物品
	}

	public const int Novice_Action_None = -1;
	public const int Novice_Action_OpenBagAfterWearEquip = 1;
	public const int Novice_Action_OpenEnchUI = 2;
	public const int Novice_Action_OpenEquipCompUI = 3;
	public const int Novice_Action_OpenEquipRandomAttrUI = 4;

	static int action_ = Novice_Action_None;

	public static bool IsDoNoviceGuideAction(int action)
	{
		return action_ == action;
	}

	public static void SetNoviceAction(int action)
	{
		action_ = action;
	}

	/// <summary>
	/// 是否在引导中 (or in a function-open show, of which the client has none)
	/// </summary>
	public static bool IsDoNoviceGuideOrFuncOpen()
	{
		return action_ != Novice_Action_None;
	}

	/// <summary>
	/// 显示引导箭头: points at target (seen by camera) with the text; pressing it sends function to
	/// receiver. Nothing is drawn here, so the step is written to the log.
	/// </summary>
	public static void SetGuideUI_static(Camera camera, GameObject target, string function, GameObject receiver, ArrowDir dir, bool force, string text, bool showText, object extra = null)
	{
		LOG.Trace("新手引导 {0}: {1} {2} -> {3}.{4} {5}", action_, target.name, dir, receiver.name, function, text);
	}
}
