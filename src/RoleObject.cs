using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 角色模型: the 3D model of a role, made from its look (cr.Apprid). Models are blank placeholders
/// here, so a model is loaded as soon as it is made.
/// </summary>
public class RoleObject : Object
{
	// 画质设置: UpdateOptimizedRole's count (1 low, 15 middle, 30 high) and whether occluded roles show see-through
	public static int optimizedRoleCount;
	public static bool occludedTranslucent;
	// 隐藏其他玩家: the settings' HideAllPlayer, as ChangAllPlayerActives last applied it
	public static bool allPlayersHidden;

	public ClientRole cr;
	// 默认动作
	public string defAcName;
	public bool IsLoadOver;
	GameObject model_;

	public static RoleObject CreateGameObject(ClientRole cr, bool async)
	{
		RoleObject ro = new RoleObject();
		ro.cr = cr;
		ro.name = "Role_" + cr.Apprid;
		ro.model_ = new GameObject(ro.name);
		ResourceManager.roleObjects[cr.Apprid] = ro.model_;
		ro.IsLoadOver = true;
		return ro;
	}

	/// <summary>
	/// 外观要加载的装备资源: the king's avatar (a king's) and the magic weapon, as AssetLoader loads them.
	/// </summary>
	public static List<string> GetAssetEquip(ClientRole cr)
	{
		List<string> paths = new List<string>();
		ItemReference avatar = cr.IsKing ? Global.item_mgr.GetReference(MiscCountryConfig.GetKingAvatar(cr.Camp, cr.Occupation)) : null;
		if (avatar != null && !string.IsNullOrEmpty(avatar.Resource))
			paths.Add(avatar.Resource);
		GodWeaponReference weapon = Global.godweapon_mgr.GetReference(cr.MagicWeaponAppridID);
		if (weapon != null && !string.IsNullOrEmpty(weapon.Resource))
			paths.Add(weapon.Resource);
		return paths;
	}

	public static void UpdateOptimizedRole(int count)
	{
		optimizedRoleCount = count;
	}

	public static void ChangAllPlayerActives()
	{
		allPlayersHidden = Setting.HideAllPlayer;
	}

	public static void SetOccludedTranslucent(bool translucent)
	{
		occludedTranslucent = translucent;
	}

	public Transform Transform
	{
		get { return model_.transform; }
	}

	public Animation Animation
	{
		get { return model_.GetComponent<Animation>(); }
	}

	public void Setlayer(int layer)
	{
		XYClientCommon.ChangeLayer(model_, layer, true);
	}

	/// <summary>
	/// 播放动作
	/// </summary>
	public void PlayAni(string name)
	{
		if (Animation != null)
			Animation.CrossFade(name);
	}

	public void Dispose()
	{
		Object.Destroy(model_);
		IsLoadOver = false;
	}
}
