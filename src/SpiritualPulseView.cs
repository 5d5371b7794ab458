/*
 * Drives a four-tab window for the player's spiritual pulse. The tabs are an info tab with layer,
 * level, quality and combined stats; a level-up tab with current stats and their change to the
 * next level; a refine tab that makes elixirs from make configs; and a take tab that lists bag
 * elixirs to eat or return. The static Open methods call OpenViewByType, which shows the window
 * and calls SetDisplay; SetDisplay ticks the checkbox at the ViewType value and runs that tab's
 * OnHandle view method. Most button handlers check costs or bag space, then pass the action to
 * MainPlayer. Results come back through events wired in OnEnable, which redraw labels from
 * MainPlayer.Instance and SpiritualPulseProxy.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

class SpiritualPulseView : MonoBehaviour, IUIEntry
{
    /// <summary>
    /// Sizes all four marker arrays; the tab setup loops run from 0 to this value, so each array
    /// needs this many assigned entries.
    /// </summary>
    private const int MAX_SPRITUAL_LEVEL = 10;
	public UITexture InfoBgLeft;
	public UITexture InfoBgRight;
	public UITexture InfoMan;
	/// <summary>
	/// One marker per layer slot; SetInfoView shows entries whose index is at or above the player's
	/// layer.
	/// </summary>
	public GameObject[] InfoLevelObjects = new GameObject[MAX_SPRITUAL_LEVEL];
	/// <summary>
	/// Lit markers; SetInfoView shows the first MaxLayer(layer, level) entries and hides the rest.
	/// </summary>
	public GameObject[] InfoFireObjects = new GameObject[MAX_SPRITUAL_LEVEL];
	public UILabel InfoLevelLabel;
	public UILabel InfoQualityLabel;
	public UILabel InfoCountLabel;
	/// <summary>
	/// Thirteen stat labels in a fixed order: life, attack, defence, hit, dodge, crit, crit_avoid,
	/// wind attack, wind defence, fire attack, fire defence, thunder attack, thunder defence. The
	/// level-up and take arrays use the same order.
	/// </summary>
	public UILabel[] InfoProperty = new UILabel[13];
	public UILabel InfoFightValue;
	public GameObject InfoRuleWindow;

	public UITexture LevelUpBgLeft;
	public UITexture LevelUpBgRight;
	public UITexture LevelUpMan;
	public GameObject[] LevelUpObjects = new GameObject[MAX_SPRITUAL_LEVEL];
	public GameObject[] LevelUpFireObjects = new GameObject[MAX_SPRITUAL_LEVEL];
	public UILabel LevelupLevelLable;
	public UILabel LevelUpQualityLabel;
	public UILabel LevelUpMoneyLabel;
	public UILabel[] LevelUpProperty = new UILabel[13];
	public UILabel LevelUpConsumptionLabel;
    /// <summary>
    /// Index into medicine_make_config of the recipe shown on the refine tab; -1 means none is
    /// chosen yet, and the refine handlers and SetRefinedView return early while it stays -1.
    /// </summary>
    int CurrentMakeConfigIndex = -1;

	public UITexture RefinedLeftBg;
	public UITexture RefinedRightBg;
	public UITexture RefinedLuzi;
	public UITexture RefinedItem;
	public UILabel RefinedPropertyDesc;
	public UILabel RefinedConsumptionLabel;
	public GameObject RefinedItemTemplate;
	public UIGrid RefinedContainer;
    /// <summary>
    /// Index into TakeItem, the on-screen slot, not into the bag; -1 means no slot is selected. The
    /// slot's BagIndex_ gives the bag position.
    /// </summary>
    int CurrentSelectItemIndex = -1;

	public UILabel TakeCountLabel;
	public UITexture TakeBgLeft;
	public UITexture TakeBgRight;
	/// <summary>
	/// Sixteen display slots for elixirs. SetTakeItemInfo fills them in bag order, and any elixirs
	/// beyond the sixteenth are not shown.
	/// </summary>
	public UIBagItem[] TakeItem = new UIBagItem[16];
    public UIBagItem TakeCurrentItem;
	public UILabel TakeCurrentItemName;
	public UIImageButton TakePutBackButton;
	public UIImageButton TakeChangeBackButton;
	public UIImageButton TakeButton;
    public UIImageButton TakeQuickButton;
	public UILabel[] TakeProperty = new UILabel[13];
	public GameObject TakeRecordObject;
	public UIGrid TakeRecordContainer;
	public UILabel[] TakeRecordNormal = new UILabel[4];
	public GameObject TakeRecordSpecialTemplate;
    /// <summary>
    /// Labels spawned by OnHandleRecord; this list owns them so the next rebuild can destroy them
    /// before it creates new ones.
    /// </summary>
    List<UILabel> TakeSpecialRecordList = new List<UILabel>();

	/// <summary>
	/// Set in Awake and cleared in OnDestroy. The static open methods and LoadTexture go through
	/// it, so they need a live instance.
	/// </summary>
	static SpiritualPulseView instance_;
	public static SpiritualPulseView Instance { get { return instance_; } }
	/// <summary>
	/// Returns 0 as the window's define ID.
	/// </summary>
	public int GetDefineID()
	{
		return 0;
	}

	/// <summary>
	/// Indexed by the int value of ViewType, so element 0 must be the info tab's checkbox, 1 the
	/// level-up tab's, and so on.
	/// </summary>
	public UICheckbox[] CheckBoxs = new UICheckbox[4];
	public GameObject InfoView;
	public GameObject LevelupView;
	public GameObject RefinedView;
	public GameObject TakeView;
    /// <summary>
    /// The tab last opened. RefreshView and OnRolePropertyChanged use it to decide which labels to
    /// redraw when bag items or money change.
    /// </summary>
    ViewType currentType;

	/// <summary>
	/// Shows the info tab. The tab is activated before the texture checks, so an inactive texture
	/// here means the texture object itself was never turned on. That is why each background loads
	/// once: LoadTexture activates it when the load finishes.
	/// </summary>
	private void OnHandleInfoView()
	{
        currentType = ViewType.ViewType_InfoView;
		CloseAllView();
		// The rule window is reset to hidden each time the tab opens, so help never stays open
		// across tab switches.
		InfoRuleWindow.SetActive(false);
		InfoView.SetActive(true);
		if(!InfoBgLeft.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/lm_yuzhoubeijing.tex", LoadTexture, InfoBgLeft);
		}
		if(!InfoBgRight.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/lm_yuzhoubeijing.tex", LoadTexture, InfoBgRight);
		}
		if(!InfoMan.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/jueselingmai.tex", LoadTexture, InfoMan);
		}
		SetInfoView();
	}

	/// <summary>
	/// Fills the info tab from the player's layer, level and washing quality. The displayed stats
	/// are the level's base stats scaled by the quality rate, plus the flat bonus from eaten
	/// elixirs.
	/// </summary>
	private void SetInfoView()
	{
		// Worked example: with spiritual_layer 3, entries 0 to 2 are hidden and entries 3 to 9 are
		// shown.
		for(int i = 0; i < MAX_SPRITUAL_LEVEL; i++)
		{
			InfoLevelObjects[i].SetActive(i >= MainPlayer.Instance.spiritual_layer);
		}
		int lightCount = SpiritualPulseProxy.MaxLayer(MainPlayer.Instance.spiritual_layer, MainPlayer.Instance.spiritual_level);
		for(int i = 0; i < MAX_SPRITUAL_LEVEL; i++)
		{
			InfoFireObjects[i].SetActive(i < lightCount);
		}
		InfoLevelLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.SPIRITUAL_LAYER_INFO, SpiritualPulseProxy.LayerName(MainPlayer.Instance.spiritual_layer), MainPlayer.Instance.spiritual_level);
		PulpWashingConfig washCfg = SpiritualPulseProxy.QualityInfo(MainPlayer.Instance.spiritual_washing_id);
		// Without a quality config, the quality, count and stat labels keep their previous text.
		if(washCfg == null)
			return;
		// Rate is in hundredths of a percent for the scaling below and is shown as a whole number:
		// Rate 12000 shows 120 and scales stats by 1.2.
		int addAmount = washCfg.Rate / 100;
		InfoQualityLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.SPIRITUAL_QUALITY, washCfg.QualityColor, washCfg.Quality, addAmount);
		int count = MainPlayer.Instance.SpiritualCount();
		int maxCount = SpiritualPulseProxy.LayerMaxCount(MainPlayer.Instance.spiritual_layer);
		InfoCountLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.SPIRITUAL_MEDICINES_COUNT, count, maxCount);
		SpiritualPulseLvUpConfig levelUpCfg = SpiritualPulseProxy.LevelUpConfig(MainPlayer.Instance.spiritual_layer, MainPlayer.Instance.spiritual_level);
		// Only the first RoleProperty entry of the level config is used.
		RolePropertyConfig role = levelUpCfg.RoleProperty[0];

        PreciousMedicinesProeryty medicineProperty = MainPlayer.Instance.spiritual_add_property;
		PreciousMedicinesProeryty itemProperty = new PreciousMedicinesProeryty();
        // Worked example: base max_hp 500 with Rate 12000 gives 600, and an elixir bonus of 30
        // makes 630. The float result is truncated by the int cast. All thirteen stats follow the
        // same formula.
        itemProperty.max_hp = (int)(role.max_hp * (washCfg.Rate / 10000.0f) + medicineProperty.max_hp);
        itemProperty.atk = (int)(role.atk * (washCfg.Rate / 10000.0f) + medicineProperty.atk);
        itemProperty.def = (int)(role.def * (washCfg.Rate / 10000.0f) + medicineProperty.def);
        itemProperty.hit = (int)(role.hit * (washCfg.Rate / 10000.0f) + medicineProperty.hit);
        itemProperty.dodge = (int)(role.dodge * (washCfg.Rate / 10000.0f) + medicineProperty.dodge);
        itemProperty.crit = (int)(role.crit * (washCfg.Rate / 10000.0f) + medicineProperty.crit);
        itemProperty.crit_avoid = (int)(role.crit_avoid * (washCfg.Rate / 10000.0f) + medicineProperty.crit_avoid);
        itemProperty.wind_atk = (int)(role.wind_atk * (washCfg.Rate / 10000.0f) + medicineProperty.wind_atk);
        itemProperty.thunder_atk = (int)(role.thunder_atk * (washCfg.Rate / 10000.0f) + medicineProperty.thunder_atk);
        itemProperty.fire_atk = (int)(role.fire_atk * (washCfg.Rate / 10000.0f) + medicineProperty.fire_atk);
        itemProperty.wind_def = (int)(role.wind_def * (washCfg.Rate / 10000.0f) + medicineProperty.wind_def);
        itemProperty.thunder_def = (int)(role.thunder_def * (washCfg.Rate / 10000.0f) + medicineProperty.thunder_def);
        itemProperty.fire_def = (int)(role.fire_def * (washCfg.Rate / 10000.0f) + medicineProperty.fire_def);

		// The square-bracket hex prefix is an NGUI colour tag for the stat name, and [-] ends it
		// before the value.
		InfoProperty[0].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_LIFE), itemProperty.max_hp);
		InfoProperty[1].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_ATK), itemProperty.atk);
		InfoProperty[2].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_DEF), itemProperty.def);
		InfoProperty[3].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_HIT), itemProperty.hit);
		InfoProperty[4].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_DODGE), itemProperty.dodge);
		InfoProperty[5].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRT), itemProperty.crit);
		InfoProperty[6].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRTMULTI), itemProperty.crit_avoid);
		InfoProperty[7].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_WIND_ATK), itemProperty.wind_atk);
		InfoProperty[8].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_WIND_DEF), itemProperty.wind_def);
		InfoProperty[9].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_ATK), itemProperty.fire_atk);
		InfoProperty[10].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_DEF), itemProperty.fire_def);
		InfoProperty[11].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_THUNDER_ATK), itemProperty.thunder_atk);
		InfoProperty[12].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_THUNDER_DEF), itemProperty.thunder_def);
		// The fight value comes from MainPlayer and is drawn as a yellow number string, not
		// computed from the labels above.
		InfoFightValue.text = DamageInfo.getNumberString(MainPlayer.Instance.ProcessSpiritualPulseFightValue(), DamageInfo.NumberType.NumberType_Yellow);
	}

	/// <summary>
	/// Shows the rule window; OnHandleCloseHelp hides it, and opening the info tab also hides it.
	/// </summary>
	private void OnHandleHelp()
	{
		InfoRuleWindow.SetActive(true);
	}
	private void OnHandleCloseHelp()
	{
		InfoRuleWindow.SetActive(false);
	}

	/// <summary>
	/// Shows the level-up tab, loading textures the first time, as in OnHandleInfoView.
	/// </summary>
	private void OnHandleLevelUpView()
	{
        currentType = ViewType.ViewType_LevelUpView;
		CloseAllView();
		LevelupView.SetActive(true);
		if(!LevelUpBgLeft.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/lm_yuzhoubeijing.tex", LoadTexture, LevelUpBgLeft);
		}
		if(!LevelUpBgRight.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/lm_yuzhoubeijing.tex", LoadTexture, LevelUpBgRight);
		}
		if(!LevelUpMan.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/jueselingmai.tex", LoadTexture, LevelUpMan);
		}
		SetLevelUpView();
	}

	/// <summary>
	/// Fills the level-up tab with the marker, the level text, current base stats, gains to the
	/// next level, the cost item and the washing cost. It is also the handler for
	/// SpiritualLayerChanged and SpiritualWashChanged, so it runs on those events whatever tab is
	/// shown.
	/// </summary>
	private void SetLevelUpView()
	{
		for(int i = 0; i < MAX_SPRITUAL_LEVEL; i++)
		{
			LevelUpObjects[i].SetActive(i >= MainPlayer.Instance.spiritual_layer);
		}
		int lightCount = SpiritualPulseProxy.MaxLayer(MainPlayer.Instance.spiritual_layer, MainPlayer.Instance.spiritual_level);
		for(int i = 0; i < MAX_SPRITUAL_LEVEL; i++)
		{
			LevelUpFireObjects[i].SetActive(i < lightCount);
		}
		LevelupLevelLable.text = ErrorCodes.GetTextFormat(ErrorCodes.SPIRITUAL_LAYER_INFO, SpiritualPulseProxy.LayerName(MainPlayer.Instance.spiritual_layer), MainPlayer.Instance.spiritual_level);

		SpiritualPulseLvUpConfig currentLevelUpConfig = SpiritualPulseProxy.LevelUpConfig(MainPlayer.Instance.spiritual_layer, MainPlayer.Instance.spiritual_level);
		RolePropertyConfig currentRole = currentLevelUpConfig.RoleProperty[0];
		// These show the unscaled base stats of the current level, unlike the info tab, which
		// applies the quality rate and elixir bonus.
		LevelUpProperty[0].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_LIFE), currentRole.max_hp);
		LevelUpProperty[1].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_ATK), currentRole.atk);
		LevelUpProperty[2].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_DEF), currentRole.def);
		LevelUpProperty[3].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_HIT), currentRole.hit);
		LevelUpProperty[4].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_DODGE), currentRole.dodge);
		LevelUpProperty[5].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRT), currentRole.crit);
		LevelUpProperty[6].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRTMULTI), currentRole.crit_avoid);
		LevelUpProperty[7].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_WIND_ATK), currentRole.wind_atk);
		LevelUpProperty[8].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_WIND_DEF), currentRole.wind_def);
		LevelUpProperty[9].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_ATK), currentRole.fire_atk);
		LevelUpProperty[10].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_DEF), currentRole.fire_def);
		LevelUpProperty[11].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_THUNDER_ATK), currentRole.thunder_atk);
		LevelUpProperty[12].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_THUNDER_DEF), currentRole.thunder_def);

		SpiritualPulseLvUpConfig nextLevelUpConfig = SpiritualPulseProxy.NextLevelUpConfig(MainPlayer.Instance.spiritual_layer, MainPlayer.Instance.spiritual_level);
		// At the last level there is no next config, so the labels keep only the current values
		// with no arrow.
		if(nextLevelUpConfig != null)
		{
			RolePropertyConfig nextRole = nextLevelUpConfig.RoleProperty[0];
			PreciousMedicinesProeryty property = new PreciousMedicinesProeryty();
			// Each gain is next minus current: max_hp 500 going to 650 gives 150, which
			// PropertyChange shows as a green up arrow with 150.
			property.max_hp = nextRole.max_hp - currentRole.max_hp;
	        property.atk = nextRole.atk - currentRole.atk;
	        property.def = nextRole.def - currentRole.def;
	        property.hit = nextRole.hit - currentRole.hit;
	        property.dodge = nextRole.dodge - currentRole.dodge;
	        property.crit = nextRole.crit - currentRole.crit;
	        property.crit_avoid = nextRole.crit_avoid - currentRole.crit_avoid;
	        property.wind_atk = nextRole.wind_atk - currentRole.wind_atk;
	        property.thunder_atk = nextRole.thunder_atk - currentRole.thunder_atk;
	        property.fire_atk = nextRole.fire_atk - currentRole.fire_atk;
	        property.wind_def = nextRole.wind_def - currentRole.wind_def;
	        property.thunder_def = nextRole.thunder_def - currentRole.thunder_def;
	        property.fire_def = nextRole.fire_def - currentRole.fire_def;

			LevelUpProperty[0].text += PropertyChange(property.max_hp);
			LevelUpProperty[1].text += PropertyChange(property.atk);
			LevelUpProperty[2].text += PropertyChange(property.def);
			LevelUpProperty[3].text += PropertyChange(property.hit);
			LevelUpProperty[4].text += PropertyChange(property.dodge);
			LevelUpProperty[5].text += PropertyChange(property.crit);
			LevelUpProperty[6].text += PropertyChange(property.crit_avoid);
			LevelUpProperty[7].text += PropertyChange(property.wind_atk);
			LevelUpProperty[8].text += PropertyChange(property.wind_def);
			LevelUpProperty[9].text += PropertyChange(property.fire_atk);
			LevelUpProperty[10].text += PropertyChange(property.fire_def);
			LevelUpProperty[11].text += PropertyChange(property.thunder_atk);
			LevelUpProperty[12].text += PropertyChange(property.thunder_def);
		}

        // Cleared first, so when there is no cost item or no item reference the label stays empty
        // instead of showing stale text.
        LevelUpConsumptionLabel.text = string.Empty;
        if (currentLevelUpConfig.CostItem != null && currentLevelUpConfig.CostItem.Length > 0)
        {
            ItemsConfig cost = currentLevelUpConfig.CostItem[0];
            ItemReference itemRef = Global.item_mgr.GetReference(cost.id);
            if (itemRef != null)
            {
                LevelUpConsumptionLabel.text = itemRef.Name + " " + cost.count;
                int availableCount = MainPlayer.Instance.BagGetAvailableCount(cost.id);
                // The owned count is green when it covers the cost and red otherwise. Example:
                // cost 5 with 3 owned shows the name, then 5, then 3 in red.
                if (availableCount >= cost.count)
                    LevelUpConsumptionLabel.text += " ([00ff00]" + availableCount + "[-])";
                else
                    LevelUpConsumptionLabel.text += " ([ff0000]" + availableCount + "[-])";
            }
        }

        // As in SetInfoView, a missing quality config leaves the quality and money labels
        // unchanged.
        PulpWashingConfig cfg = SpiritualPulseProxy.QualityInfo(MainPlayer.Instance.spiritual_washing_id);
        if (cfg == null)
            return;
        int addAmount = cfg.Rate / 100;
        LevelUpQualityLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.SPIRITUAL_QUALITY, cfg.QualityColor, cfg.Quality, addAmount);
        LevelUpMoneyLabel.text = cfg.CostAmount.ToString();
		// At the highest quality there is nothing further to pay for, so the money label's parent
		// object is hidden.
		if(MainPlayer.Instance.spiritual_washing_id == SpiritualPulseProxy.MaxQuality())
			LevelUpMoneyLabel.transform.parent.gameObject.SetActive(false);
	}

	/// <summary>
	/// Requests one level-up when the first cost item is in stock. An empty cost list is treated as
	/// the top level and shows the max-level prompt; when items are short, nothing here tells the
	/// player.
	/// </summary>
	private void OnHandleLevelUp()
	{
		SpiritualPulseLvUpConfig cfg = SpiritualPulseProxy.LevelUpConfig(MainPlayer.Instance.spiritual_layer, MainPlayer.Instance.spiritual_level);
		if(cfg == null)
		{
			return;
		}
		if(cfg.CostItem == null || cfg.CostItem.Length == 0)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.SOULDERPLOY_MAXLEVEL, false, 0, 40, 1.5f);
			return;
		}
		ItemsConfig itemCfg = cfg.CostItem[0];
		if(MainPlayer.Instance.CheckItemEnough(itemCfg.id, itemCfg.count))
		{
			MainPlayer.Instance.SpiritualLevelUp();
		}
	}

	/// <summary>
	/// Same checks as OnHandleLevelUp, but it calls the quick level-up request instead.
	/// </summary>
	private void OnHandleQuickLevelUp()
	{
		SpiritualPulseLvUpConfig cfg = SpiritualPulseProxy.LevelUpConfig(MainPlayer.Instance.spiritual_layer, MainPlayer.Instance.spiritual_level);
		if(cfg == null)
		{
			return;
		}
		if(cfg.CostItem == null || cfg.CostItem.Length == 0)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.SOULDERPLOY_MAXLEVEL, false, 0, 40, 1.5f);
			return;
		}
		ItemsConfig itemCfg = cfg.CostItem[0];
		if(MainPlayer.Instance.CheckItemEnough(itemCfg.id, itemCfg.count))
		{
			MainPlayer.Instance.SpiritualQuickLevelUp();
		}
	}

	/// <summary>
	/// Requests a quality wash. The checks run in this order: a missing config stops it, not enough
	/// currency opens the recharge prompt, and edition_type 2 adds a confirm box that calls
	/// SpiritualWashing only on the first button. Other editions wash at once.
	/// </summary>
	private void OnHandleWash()
	{
		PulpWashingConfig cfg = SpiritualPulseProxy.QualityInfo(MainPlayer.Instance.spiritual_washing_id);
		if(cfg == null)
		{
			return;
		}
		if(!MainPlayer.Instance.AmountIsEnough(cfg.CostAmount))
		{
			GameMessgeUI.ShowAskRecharge();
			return;
		}
		if(Global.edition_type == 2)
		{
			MainPlayer.Instance.CostAmountReconfirm(cfg.CostAmount, (om) =>
			{
				if(om.ct_ == CommonMsgBoxUI.ClickType.First)
				{
					MainPlayer.Instance.SpiritualWashing();
				}
			});
			return;
		}
		MainPlayer.Instance.SpiritualWashing();
	}

	/// <summary>
	/// Shows the refine tab. On the first visit the container is empty, so it spawns one item per
	/// make config and selects the first. Later visits keep the existing items and only refresh the
	/// cost text.
	/// </summary>
	private void OnHandleRefinedView()
	{
        currentType = ViewType.ViewType_RefinedView;
		CloseAllView();
		RefinedView.SetActive(true);
		if(!RefinedLeftBg.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/lm_yuzhoubeijing.tex", LoadTexture, RefinedLeftBg);
		}
		if(!RefinedRightBg.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/lm_yuzhoubeijing.tex", LoadTexture, RefinedRightBg);
		}
		if(!RefinedLuzi.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/lm_liandanlubeijing.tex", LoadTexture, RefinedLuzi);
		}
		if(RefinedContainer.transform.GetChildCount() == 0)
		{
			PreciousMedicinesMake[] makes = SpiritualPulseProxy.config.medicine_make_config;
			// With no make configs, the method returns before Reposition and no recipe is
			// selected, so CurrentMakeConfigIndex stays -1.
			if(makes == null)
				return;
			for(int i = 0; i < makes.Length; i++)
			{
				GameObject go = NGUITools.AddChild(RefinedContainer.gameObject, RefinedItemTemplate);
                go.SetActive(true);
				SpiritualPulseRefinedItem item = go.GetComponent<SpiritualPulseRefinedItem>();
				if(item != null)
				{
					// Each item gets its config and its index into medicine_make_config, which
					// SetMakeCfg later uses as a lookup key.
					item.SetInfo(makes[i], i);
					if(i == 0)
					{
						item.SetSelected(true);
						// Selecting index 0 here also fills the description, icon and cost,
						// because SetMakeCfg calls SetRefinedView.
						SetMakeCfg(i);
					}
				}
			}
			RefinedContainer.Reposition();
		}
		else
		{
            SetRefinedView();
		}
	}

    /// <summary>
    /// Makes index the current recipe and loads its description and icon. Calling it again with the
    /// same index does nothing, so the icon is not reloaded on repeat clicks.
    /// </summary>
    public void SetMakeCfg(int index)
    {
        if (CurrentMakeConfigIndex == index)
        {
            return;
        }
        CurrentMakeConfigIndex = index;
        PreciousMedicinesMake makeCfg = SpiritualPulseProxy.config.medicine_make_config[index];
        // The config stores line breaks as a backslash followed by n; this turns them into real
        // newlines for the label.
        RefinedPropertyDesc.text = makeCfg.discription.Replace("\\n", "\n");
        XYSingleAssetLoader.AsyncLoad(string.Format("res/gui/{0}.tex", makeCfg.icon), LoadTexture, RefinedItem);

        SetRefinedView();
    }

    /// <summary>
    /// Builds the two-line cost text for the current recipe. Example: 3 items needed, 5 owned and
    /// enough money gives the item name, X3, then a green (5) on line one, and the money text, X,
    /// then the cost in green on line two.
    /// </summary>
    private void SetRefinedView()
    {
        if (CurrentMakeConfigIndex == -1)
        {
            return;
        }
        PreciousMedicinesMake cfg = SpiritualPulseProxy.config.medicine_make_config[CurrentMakeConfigIndex];
        int count = cfg.cost_itemcount;
        int availableCount = MainPlayer.Instance.BagGetAvailableCount(cfg.cost_itemid);
        bool itemEnough = availableCount >= count;
        bool moneyEnough = MainPlayer.Instance.MoneyIsEnough(cfg.cost_money);
        ItemReference itemRef = Global.item_mgr.GetReference(cfg.cost_itemid);
        // Without an item reference, the label keeps its old text.
        if(itemRef == null)
            return;
        string str = itemRef.Name + " X" + count;
        if(itemEnough)
            str += "[00ff00]";
        else
            str += "[ff0000]";
        str += " (" + availableCount + ")[-]\n";
        str += ErrorCodes.GetText(ErrorCodes.COMMON_MONEY) + " X";
        if (moneyEnough)
			str += "[00ff00]";
		else
			str += "[ff0000]";
		str += cfg.cost_money;
        RefinedConsumptionLabel.text = str;
    }

	/// <summary>
	/// Requests one refine. The checks run in this order: no recipe selected, bag full, items
	/// short, money short; only a bag-full or money-short failure shows a prompt from this code.
	/// </summary>
	private void OnHandleRefined()
	{
		if(CurrentMakeConfigIndex == -1)
		{
			return;
		}
		if(MainPlayer.Instance.CheckBagFull())
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE, false, 0, 40, 1.5f);
			return;
		}
		PreciousMedicinesMake cfg = SpiritualPulseProxy.config.medicine_make_config[CurrentMakeConfigIndex];
		if(MainPlayer.Instance.CheckItemEnough(cfg.cost_itemid, cfg.cost_itemcount))
		{
			if(MainPlayer.Instance.MoneyIsEnough(cfg.cost_money))
			{
				MainPlayer.Instance.SpiritualPrecious(CurrentMakeConfigIndex);
			}
			else
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MONEY, false, 0, 40, 1.5f);
			}
		}
	}

	/// <summary>
	/// Same checks as OnHandleRefined, but it calls the quick refine request instead.
	/// </summary>
	private void OnHandleQuickRefined()
	{
		if(CurrentMakeConfigIndex == -1)
		{
			return;
		}
		if(MainPlayer.Instance.CheckBagFull())
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE, false, 0, 40, 1.5f);
			return;
		}
		PreciousMedicinesMake cfg = SpiritualPulseProxy.config.medicine_make_config[CurrentMakeConfigIndex];
		if(MainPlayer.Instance.CheckItemEnough(cfg.cost_itemid, cfg.cost_itemcount))
		{
			if(MainPlayer.Instance.MoneyIsEnough(cfg.cost_money))
			{
				MainPlayer.Instance.SpiritualQuickPrecious(CurrentMakeConfigIndex);
			}
			else
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MONEY, false, 0, 40, 1.5f);
			}
		}
	}

	/// <summary>
	/// Shows the take tab, hides the record panel, updates the eaten count, then fills the slots
	/// before SetCurrentItem reads them.
	/// </summary>
	private void OnHandleTakeView()
	{
        currentType = ViewType.ViewType_TakeView;
		CloseAllView();
		TakeRecordObject.SetActive(false);
		TakeView.SetActive(true);
		if(!TakeBgLeft.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/lm_yuzhoubeijing.tex", LoadTexture, TakeBgLeft);
		}
		if(!TakeBgRight.gameObject.activeInHierarchy)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/lm_yuzhoubeijing.tex", LoadTexture, TakeBgRight);
		}
		int count = MainPlayer.Instance.SpiritualCount();
		int maxCount = SpiritualPulseProxy.LayerMaxCount(MainPlayer.Instance.spiritual_layer);
		TakeCountLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.SPIRITUAL_MEDICINES_COUNT, count, maxCount);
		SetTakeItemInfo();
		SetCurrentItem();
	}

	/// <summary>
	/// Collects the bag positions of every elixir in bag order and puts them into the display
	/// slots. Example: elixirs in bag slots 2 and 7 go to TakeItem 0 and 1 with bag indices 2 and
	/// 7, and all other slots are cleared with bag index -1.
	/// </summary>
	private void SetTakeItemInfo()
	{
        if (MainPlayer.Instance == null)
            return;
		ClientItem[] bag = MainPlayer.Instance.Bag;

		List<int> selectedIndex = new List<int>();
		for(int i = 0; i < bag.Length; i++)
		{
			ClientItem item = bag[i];
			if(item == null)
			{
				continue;
			}
			// Null bag entries are skipped above, so only filled slots reach this check.
			if(item.reference.isSpiritualMedecine)
			{
				selectedIndex.Add(i);
			}
		}

		for(int i = 0; i < TakeItem.Length; i++)
		{
			if(i < selectedIndex.Count)
			{
				TakeItem[i].SetItemInfo(i, false, bag[selectedIndex[i]], selectedIndex[i]);
			}
			else
			{
				TakeItem[i].SetItemInfo(i, false, null, -1);
			}
		}
	}

	/// <summary>
	/// Highlights the selected slot and shows its item. The stat labels show the current elixir
	/// bonus, plus the selected elixir's per-stat change when one is chosen. Take and quick-take
	/// are enabled only with a selection, and change-back also needs quality below yellow.
	/// </summary>
	void SetCurrentItem()
	{
		for(int i = 0; i < TakeItem.Length; i++)
		{
			if(CurrentSelectItemIndex == i)
				TakeItem[i].Select();
			else
				TakeItem[i].UnSelect();
		}
        ItemReference itemCfg = null; 
        ClientItem clientItem = null;
        // With no selection, or an empty slot, clientItem and itemCfg stay null, so the name is
        // cleared and the action buttons turn off.
        if (CurrentSelectItemIndex != -1 && TakeItem[CurrentSelectItemIndex] != null)
        {
            clientItem = TakeItem[CurrentSelectItemIndex].GetCurItemInfo();
            if (clientItem != null)
            {
                itemCfg = TakeItem[CurrentSelectItemIndex].GetCurItemInfo().reference;
            }
        }
		TakeCurrentItem.SetItemInfo(CurrentSelectItemIndex, false, clientItem, -1);
		PreciousMedicinesProeryty property = MainPlayer.Instance.spiritual_add_property;
		TakeProperty[0].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_LIFE), property.max_hp);
		TakeProperty[1].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_ATK), property.atk);
		TakeProperty[2].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_DEF), property.def);
		TakeProperty[3].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_HIT), property.hit);
		TakeProperty[4].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_DODGE), property.dodge);
		TakeProperty[5].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRT), property.crit);
		TakeProperty[6].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRTMULTI), property.crit_avoid);
		TakeProperty[7].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_WIND_ATK), property.wind_atk);
		TakeProperty[8].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_WIND_DEF), property.wind_def);
		TakeProperty[9].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_ATK), property.fire_atk);
		TakeProperty[10].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_DEF), property.fire_def);
		TakeProperty[11].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_THUNDER_ATK), property.thunder_atk);
		TakeProperty[12].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_THUNDER_DEF), property.thunder_def);

		if(itemCfg != null)
		{
			TakeCurrentItemName.text = itemCfg.Name;
			RolePropertyConfig role = SpiritualPulseProxy.GetMedicineProperty(itemCfg.ID);
			// With no property config for the elixir, the function returns after
			// TakeCurrentItemName is updated and before the buttons are updated below.
			if(role == null)
				return;
			TakeProperty[0].text += PropertyChange(role.max_hp);
			TakeProperty[1].text += PropertyChange(role.atk);
			TakeProperty[2].text += PropertyChange(role.def);
			TakeProperty[3].text += PropertyChange(role.hit);
			TakeProperty[4].text += PropertyChange(role.dodge);
			TakeProperty[5].text += PropertyChange(role.crit);
			TakeProperty[6].text += PropertyChange(role.crit_avoid);
			TakeProperty[7].text += PropertyChange(role.wind_atk);
			TakeProperty[8].text += PropertyChange(role.wind_def);
			TakeProperty[9].text += PropertyChange(role.fire_atk);
			TakeProperty[10].text += PropertyChange(role.fire_def);
			TakeProperty[11].text += PropertyChange(role.thunder_atk);
			TakeProperty[12].text += PropertyChange(role.thunder_def);
		} else {
            TakeCurrentItemName.text = string.Empty;
        }
        TakeButton.isEnabled = TakeQuickButton.isEnabled = (itemCfg != null);
        TakeChangeBackButton.isEnabled = itemCfg != null && itemCfg.Quality < ItemQuality.YELLOW;
	}

	/// <summary>
	/// Formats a stat change for appending to a label: 5 gives a green up arrow with 5, -3 gives a
	/// red down arrow with 3, and 0 adds nothing.
	/// </summary>
	string PropertyChange(int val)
	{
		if(val > 0)
			return "[00ff00]↑" + val;
		else if(val == 0)
			return string.Empty;
		val *= -1;
		return "[ff0000]↓" + val;
	}

	/// <summary>
	/// Handler for SpiritualEatedInfoChanged. It updates the eaten count and clears the selection,
	/// so the detail panel returns to the no-item state.
	/// </summary>
	void TakeSuccessed()
	{
		int count = MainPlayer.Instance.SpiritualCount();
		int maxCount = SpiritualPulseProxy.LayerMaxCount(MainPlayer.Instance.spiritual_layer);
		TakeCountLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.SPIRITUAL_MEDICINES_COUNT, count, maxCount);
		CurrentSelectItemIndex = -1;
		SetCurrentItem();
	}

	/// <summary>
	/// Handler for each slot's OnItemClick. The index is the display slot, not the bag position.
	/// </summary>
	void OnItemPress(int index)
	{
		CurrentSelectItemIndex = index;
		SetCurrentItem();
	}

	/// <summary>
	/// Toggles the record panel. On opening, it writes the four normal-quality counts and rebuilds
	/// one label per special record; on closing it returns without touching the labels.
	/// </summary>
	private void OnHandleRecord()
	{
		TakeRecordObject.SetActive(!TakeRecordObject.activeSelf);
		if(!TakeRecordObject.activeInHierarchy)
		{
			return;
		}
		TakeRecordNormal[0].text = ErrorCodes.GetText(ErrorCodes.SPIRITUAL_MEDICINES_QUIALITY1) + "         x" + MainPlayer.Instance.SpriritualNormalCount(0);
		TakeRecordNormal[1].text = ErrorCodes.GetText(ErrorCodes.SPIRITUAL_MEDICINES_QUIALITY2) + "         x" + MainPlayer.Instance.SpriritualNormalCount(1);
		TakeRecordNormal[2].text = ErrorCodes.GetText(ErrorCodes.SPIRITUAL_MEDICINES_QUIALITY3) + "         x" + MainPlayer.Instance.SpriritualNormalCount(2);
		TakeRecordNormal[3].text = ErrorCodes.GetText(ErrorCodes.SPIRITUAL_MEDICINES_QUIALITY4) + "         x" + MainPlayer.Instance.SpriritualNormalCount(3);
		// The previous special labels are destroyed first, so repeated opens do not stack
		// duplicate rows.
		foreach(UILabel label in TakeSpecialRecordList)
		{
			GameObject.Destroy(label.gameObject);
		}
		TakeSpecialRecordList.Clear();
		MainPlayer.Instance.ForEachSpriritualSpecial((cfg) =>
		{
			GameObject go = NGUITools.AddChild(TakeRecordContainer.gameObject, TakeRecordSpecialTemplate);
            // The spawned row is given a fixed local scale.
            go.transform.localScale = new Vector3(18, 18, 0);
			go.SetActive(true);
			UILabel label = go.GetComponent<UILabel>();
            if (label != null)
            {
                // Tracked before it is filled, so the next rebuild destroys it even when its item
                // is unknown and it stays unfilled.
                TakeSpecialRecordList.Add(label);
                ItemReference itemRef = Global.item_mgr.GetReference(cfg.need_info);
                if(itemRef == null)
                    return;
                label.text = itemRef.Name + "      x" + cfg.count.ToString();
            }
		});
		// Reposition runs once after all rows are added, so the grid lays them out together.
		TakeRecordContainer.Reposition();
	}

	/// <summary>
	/// Asks to return all eaten elixirs. When SpiritualCount is zero or the bag is full it shows a
	/// prompt; otherwise it opens a confirm box that lists what will be returned.
	/// </summary>
	private void OnHandlePutBack()
	{
		if(MainPlayer.Instance.SpiritualCount() == 0)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.SPIRITUAL_PULSE_GUIYUAN_ERROR, false, 0, 40, 1.5f);
			return;
		}
		if(MainPlayer.Instance.CheckBagFull())
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE, false, 0, 40, 1.5f);
			return;
		}
		string str = ErrorCodes.GetTextFormat(ErrorCodes.SPIRITUAL_PULSE_GUIYUAN_CONTENT, MainPlayer.Instance.SpiritualGuiYuanString());
		CommonMsgBoxUI.CreateCommonMsgBox(OnPutBackMessageBox, ErrorCodes.GetText(ErrorCodes.SPIRITUAL_PULSE_GUIYUAN), str, 
		               ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
	}

	/// <summary>
	/// Only the first button, the OK text passed above, sends the request.
	/// </summary>
	private void OnPutBackMessageBox(CommonMsgBoxUI.CommonMsg om)
	{
		if(om.ct_ == CommonMsgBoxUI.ClickType.First)
		{
			MainPlayer.Instance.SpiritualGuiYuan();
		}
	}

	/// <summary>
	/// Asks to change the selected elixir back into its source items. It checks for bag space, then
	/// builds the confirm text from the slot's current item.
	/// </summary>
	private void OnHandleChangeBack()
	{
		if(TakeItem[CurrentSelectItemIndex] == null)
		{
			return;
		}
		if(MainPlayer.Instance.CheckBagFull())
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE, false, 0, 40, 1.5f);
			return;
		}
		string str = ErrorCodes.GetText(ErrorCodes.SPIRITUAL_PULSE_HUILU_CONTEN);
		str += MainPlayer.Instance.SpiritualHuiLuString(TakeItem[CurrentSelectItemIndex].GetCurItemInfo());
		CommonMsgBoxUI.CreateCommonMsgBox(OnChangeBackMessageBox, ErrorCodes.GetText(ErrorCodes.SPIRITUAL_PULSE_HUILU), str, 
		               ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
	}

	/// <summary>
	/// The slot is checked again because the selection can change while the box is open. The
	/// selection is cleared right after the request, so the panel shows no item until it is picked
	/// again.
	/// </summary>
	private void OnChangeBackMessageBox(CommonMsgBoxUI.CommonMsg om)
	{
		if(om.ct_ == CommonMsgBoxUI.ClickType.First)
		{
			if(TakeItem[CurrentSelectItemIndex] == null)
			{
				return;
			}
			MainPlayer.Instance.SpiritualHuiLu(TakeItem[CurrentSelectItemIndex].BagIndex_);
			CurrentSelectItemIndex = -1;
			SetCurrentItem();
		}
	}

	/// <summary>
	/// Sends the bag position of the selected slot, not the slot index, to the eat request.
	/// </summary>
	private void OnHandleTake()
	{
		if(TakeItem[CurrentSelectItemIndex] == null)
		{
			return;
		}
		MainPlayer.Instance.SpiritualEat(TakeItem[CurrentSelectItemIndex].BagIndex_);
	}

	/// <summary>
	/// Same as OnHandleTake, but it calls the quick eat request instead.
	/// </summary>
	private void OnHandleQuickTake()
	{
		if(TakeItem[CurrentSelectItemIndex] == null)
		{
			return;
		}
		MainPlayer.Instance.SpiritualQuickEat(TakeItem[CurrentSelectItemIndex].BagIndex_);
	}

	public static void Initialize()
	{
		
	}

	/// <summary>
	/// Registers the singleton. For edition types other than 0, 1 and 5, it moves the ten markers
	/// of each of the four arrays to hard-coded x and y positions, keeping each marker's z.
	/// </summary>
	void Awake()
	{
		instance_ = this;
		if(Global.edition_type != 0
           && Global.edition_type != 1
           && Global.edition_type != 5)
        {
            Vector3 vec;
            vec = InfoLevelObjects[0].transform.localPosition;
            InfoLevelObjects[0].transform.localPosition = new Vector3(-130.0f, -58.5f, vec.z);
            vec = InfoLevelObjects[1].transform.localPosition;
            InfoLevelObjects[1].transform.localPosition = new Vector3(1.2f, -105f, vec.z);
            vec = InfoLevelObjects[2].transform.localPosition;
            InfoLevelObjects[2].transform.localPosition = new Vector3(-35f, -15f, vec.z);
            vec = InfoLevelObjects[3].transform.localPosition;
            InfoLevelObjects[3].transform.localPosition = new Vector3(-22f, 64f, vec.z);
            vec = InfoLevelObjects[4].transform.localPosition;
            InfoLevelObjects[4].transform.localPosition = new Vector3(-85f, 40f, vec.z);
            vec = InfoLevelObjects[5].transform.localPosition;
            InfoLevelObjects[5].transform.localPosition = new Vector3(-141f, 15f, vec.z);
            vec = InfoLevelObjects[6].transform.localPosition;
            InfoLevelObjects[6].transform.localPosition = new Vector3(-152f, 77f, vec.z);
            vec = InfoLevelObjects[7].transform.localPosition;
            InfoLevelObjects[7].transform.localPosition = new Vector3(-84f, 113f, vec.z);
            vec = InfoLevelObjects[8].transform.localPosition;
            InfoLevelObjects[8].transform.localPosition = new Vector3(-35f, 154f, vec.z);
            vec = InfoLevelObjects[9].transform.localPosition;
            InfoLevelObjects[9].transform.localPosition = new Vector3(-80.0f, 202.0f, vec.z);

            vec = InfoFireObjects[0].transform.localPosition;
            InfoFireObjects[0].transform.localPosition = new Vector3(-128.0f, -58.5f, vec.z);
            vec = InfoFireObjects[1].transform.localPosition;
            InfoFireObjects[1].transform.localPosition = new Vector3(5f, -105f, vec.z);
            vec = InfoFireObjects[2].transform.localPosition;
            InfoFireObjects[2].transform.localPosition = new Vector3(-32f, -15f, vec.z);
            vec = InfoFireObjects[3].transform.localPosition;
            InfoFireObjects[3].transform.localPosition = new Vector3(-20f, 64f, vec.z);
            vec = InfoFireObjects[4].transform.localPosition;
            InfoFireObjects[4].transform.localPosition = new Vector3(-81f, 40f, vec.z);
            vec = InfoFireObjects[5].transform.localPosition;
            InfoFireObjects[5].transform.localPosition = new Vector3(-140f, 15f, vec.z);
            vec = InfoFireObjects[6].transform.localPosition;
            InfoFireObjects[6].transform.localPosition = new Vector3(-150.0f, 77f, vec.z);
            vec = InfoFireObjects[7].transform.localPosition;
            InfoFireObjects[7].transform.localPosition = new Vector3(-81f, 113f, vec.z);
            vec = InfoFireObjects[8].transform.localPosition;
            InfoFireObjects[8].transform.localPosition = new Vector3(-31f, 154f, vec.z);
            vec = InfoFireObjects[9].transform.localPosition;
            InfoFireObjects[9].transform.localPosition = new Vector3(-77.0f, 202.0f, vec.z);

            vec = LevelUpObjects[0].transform.localPosition;
            LevelUpObjects[0].transform.localPosition = new Vector3(-131f, 4f, vec.z);
            vec = LevelUpObjects[1].transform.localPosition;
            LevelUpObjects[1].transform.localPosition = new Vector3(-11f, -31.5f, vec.z);
            vec = LevelUpObjects[2].transform.localPosition;
            LevelUpObjects[2].transform.localPosition = new Vector3(-44f, 39.5f, vec.z);
            vec = LevelUpObjects[3].transform.localPosition;
            LevelUpObjects[3].transform.localPosition = new Vector3(-33.5f, 102f, vec.z);
            vec = LevelUpObjects[4].transform.localPosition;
            LevelUpObjects[4].transform.localPosition = new Vector3(-89.5f, 83f, vec.z);
            vec = LevelUpObjects[5].transform.localPosition;
            LevelUpObjects[5].transform.localPosition = new Vector3(-142.5f, 62.5f, vec.z);
            vec = LevelUpObjects[6].transform.localPosition;
            LevelUpObjects[6].transform.localPosition = new Vector3(-150.5f, 112f, vec.z);
            vec = LevelUpObjects[7].transform.localPosition;
            LevelUpObjects[7].transform.localPosition = new Vector3(-89f, 141f, vec.z);
            vec = LevelUpObjects[8].transform.localPosition;
            LevelUpObjects[8].transform.localPosition = new Vector3(-44f, 172.5f, vec.z);
            vec = LevelUpObjects[9].transform.localPosition;
            LevelUpObjects[9].transform.localPosition = new Vector3(-85.0f, 210.5f, vec.z);

            vec = LevelUpFireObjects[0].transform.localPosition;
            LevelUpFireObjects[0].transform.localPosition = new Vector3(-128.5f, 3.5f, vec.z);
            vec = LevelUpFireObjects[1].transform.localPosition;
            LevelUpFireObjects[1].transform.localPosition = new Vector3(-8.5f, -32.5f, vec.z);
            vec = LevelUpFireObjects[2].transform.localPosition;
            LevelUpFireObjects[2].transform.localPosition = new Vector3(-42.5f, 38.5f, vec.z);
            vec = LevelUpFireObjects[3].transform.localPosition;
            LevelUpFireObjects[3].transform.localPosition = new Vector3(-32f, 101f, vec.z);
            vec = LevelUpFireObjects[4].transform.localPosition;
            LevelUpFireObjects[4].transform.localPosition = new Vector3(-87f, 82f, vec.z);
            vec = LevelUpFireObjects[5].transform.localPosition;
            LevelUpFireObjects[5].transform.localPosition = new Vector3(-140f, 61.5f, vec.z);
            vec = LevelUpFireObjects[6].transform.localPosition;
            LevelUpFireObjects[6].transform.localPosition = new Vector3(-149.0f, 111f, vec.z);
            vec = LevelUpFireObjects[7].transform.localPosition;
            LevelUpFireObjects[7].transform.localPosition = new Vector3(-87f, 140f, vec.z);
            vec = LevelUpFireObjects[8].transform.localPosition;
            LevelUpFireObjects[8].transform.localPosition = new Vector3(-42.5f, 171.5f, vec.z);
            vec = LevelUpFireObjects[9].transform.localPosition;
            LevelUpFireObjects[9].transform.localPosition = new Vector3(-83.0f, 209.5f, vec.z);
        }
	}
	
	/// <summary>
	/// Clearing the singleton makes LoadTexture ignore loads that finish after the window is
	/// destroyed.
	/// </summary>
	void OnDestroy()
	{
		instance_ = null;
	}

	/// <summary>
	/// Subscribes to player events and slot clicks each time the window is enabled. OnDisable
	/// removes the same set, so the pair must stay matched or handlers would pile up across
	/// reopenings.
	/// </summary>
	void OnEnable()
	{
		MainPlayer.Instance.SpiritualLayerChanged += SetLevelUpView;
		MainPlayer.Instance.SpiritualWashChanged += SetLevelUpView;
		MainPlayer.Instance.SpiritualEatedInfoChanged += TakeSuccessed;
        MainPlayer.BagItemChanged += OnBagItemChanged;

		for(int i = 0; i < TakeItem.Length; i++)
		{
			TakeItem[i].OnItemClick += OnItemPress;
			// Slots start unselected on enable, but CurrentSelectItemIndex is not reset here.
			TakeItem[i].UnSelect();
		}

        // Money changes only matter to the refine tab, which colours its cost by whether the
        // player can afford it.
        MainPlayer.Instance.RegBasePropertyHandler(OnRolePropertyChanged, (int)enumProperty.money);
    }

	void OnDisable()
	{
		MainPlayer.Instance.SpiritualLayerChanged -= SetLevelUpView;
		MainPlayer.Instance.SpiritualWashChanged -= SetLevelUpView;
		MainPlayer.Instance.SpiritualEatedInfoChanged -= TakeSuccessed;
        MainPlayer.BagItemChanged -= OnBagItemChanged;

		for(int i = 0; i < TakeItem.Length; i++)
		{
			TakeItem[i].OnItemClick -= OnItemPress;
		}

        MainPlayer.Instance.UnregBasePropertyHandler(OnRolePropertyChanged, (int)enumProperty.money);
	}

	/// <summary>
	/// Fetches player extension data with key 2 and, once it is available, opens the info tab.
	/// </summary>
	public static void OpenView()
    {
        MainPlayer.Instance.TryGetExtData(2, () =>
        {
            OpenViewByType(ViewType.ViewType_InfoView);
        });
	}

	/// <summary>
	/// Does the same as OpenView.
	/// </summary>
	public static void OpenInfoView()
	{
        MainPlayer.Instance.TryGetExtData(2, () =>
        {
            OpenViewByType(ViewType.ViewType_InfoView);
        });
	}

	public static void OpenLevelUpView()
	{
		OpenViewByType(ViewType.ViewType_LevelUpView);
	}

	public static void OpenRefinedView()
	{
		OpenViewByType(ViewType.ViewType_RefinedView);
	}
	public static void OpenTakeView()
	{
		OpenViewByType(ViewType.ViewType_TakeView);
	}
	/// <summary>
	/// Shared entry for all open methods. When feature 146 is closed, it shows the open-by-level
	/// message with 60 filled in and stops. Otherwise it shows window 171 and selects the tab
	/// through instance_, which Awake must already have set.
	/// </summary>
	static void OpenViewByType(ViewType type)
	{
		if(!FuncOpenDefine.IsOpen(146))
		{
			GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_OPEN_BY_LEVEL), 60, ErrorCodes.GetText(ErrorCodes.SPIRITUAL_PULSE)), false, 0, 40, 1.5f);
			return;
		}
		WindowControl.ShowWindowWithCheckCoExist(171, true, true, true);
		instance_.SetDisplay(type);
	}
	
	/// <summary>
	/// Deactivating the window also runs OnDisable, which removes every event subscription.
	/// </summary>
	public void OnClose()
	{
		instance_.gameObject.SetActive(false);
	}

	/// <summary>
	/// Ticks the checkbox whose index equals the enum value, then runs the matching tab's handler,
	/// which sets currentType again and redraws.
	/// </summary>
	void SetDisplay(ViewType type)
	{
		CheckBoxs[(int)type].isChecked = true;
		currentType = type;
		switch(type)
		{
		case ViewType.ViewType_InfoView:
			OnHandleInfoView();
			break;
		case ViewType.ViewType_LevelUpView:
			OnHandleLevelUpView();
			break;
		case ViewType.ViewType_RefinedView:
			OnHandleRefinedView();
			break;
		case ViewType.ViewType_TakeView:
			OnHandleTakeView();
			break;
		default:
			break;
		}
	}

	void CloseAllView()
	{
		InfoView.SetActive(false);
		LevelupView.SetActive(false);
		RefinedView.SetActive(false);
		TakeView.SetActive(false);
	}

    /// <summary>
    /// Handler for bag changes; the changed slot and item are ignored and the whole current tab is
    /// redrawn.
    /// </summary>
    void OnBagItemChanged(int index, ClientItem item)
    {
        RefreshView();
    }

    void OnRolePropertyChanged(ClientRole sender, int type, object oldValue)
    {
        if (currentType == ViewType.ViewType_RefinedView)
        {
            SetRefinedView();
        }
    }

    /// <summary>
    /// Redraws the current tab after bag changes. The info tab has no bag-dependent labels here,
    /// and on the take tab only the slot list is rebuilt, not the detail panel.
    /// </summary>
    void RefreshView()
    {
        switch (currentType)
        {
            case ViewType.ViewType_LevelUpView:
                SetLevelUpView();
                break;
            case ViewType.ViewType_RefinedView:
                SetRefinedView();
                break;
            case ViewType.ViewType_TakeView:
                SetTakeItemInfo();
                break;
            default:
                break;
        }
    }

	/// <summary>
	/// Callback for every AsyncLoad here; context is the UITexture passed to the load. It assigns
	/// the loaded texture and activates the object, which the view handlers then treat as already
	/// loaded.
	/// </summary>
	void LoadTexture(object context, UnityEngine.Object res)
	{
        if (instance_ == null)
        {
            return;
        }
		if(res != null && context != null)
		{
			UITexture tex = context as UITexture;
			tex.mainTexture = res as Texture;
			tex.gameObject.SetActive(true);
		}
	}

/// <summary>
/// The values double as indices into CheckBoxs, so their order must match the checkbox array.
/// </summary>
public enum ViewType : int
{
		ViewType_InfoView = 0,
		ViewType_LevelUpView,
		ViewType_RefinedView,
		ViewType_TakeView,
	}
}
