/*
 * Shows one level fund as a selectable item and keeps a single selection across all items through
 * a static reference to the selected one. Selecting an item deselects the previous one and raises
 * OnEventSelectedChanged with its fund info, which a listener uses to redraw its reward list.
 */
using UnityEngine;
using System;

public class FundItem : MonoBehaviour {

    public static Action<LevelFundInfo> OnEventSelectedChanged;

    public UILabel levelLabel;
    public UILabel amountLabel;
    public UISprite borderSprite;

    private static FundItem _SelectedItem;
    private bool _selected = false;
    private LevelFundInfo _info;

    public static FundItem SelectedItem {
        get {
            return _SelectedItem;
        }
    }

	// Use this for initialization
	void Start () {
        
	}
	
    void OnDestroy () {
        _info = null;
	}
    
    public LevelFundInfo levelFundInfo {
        get {
            return _info;
        }
    }

    public void SetLevelFundInfo(LevelFundInfo info) {
        _info = info;
        levelLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.LEVEL_FUND_STEP_LABEL, GlobalFun.getQualityLevelZh(info.type, false));
        amountLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.GOLD_AMOUNT, info.amount);
    }

    public bool Selected {
        get {
            return _selected;
        }
        set {
            // Deselecting does not clear _SelectedItem, so re-selecting that same item later
            // raises no event; the event fires only when a different item becomes selected.
            if(_selected != value) {
                _selected = value;
                if(_selected) {
                    if(this != _SelectedItem) {
                        if (null != _SelectedItem) {
                            _SelectedItem.Selected = false;
                        }
                        _SelectedItem = this;
                        if(null != OnEventSelectedChanged) {
                            OnEventSelectedChanged(_info);
                        }
                    }
                }
                borderSprite.gameObject.SetActive(_selected);
            }
        }
    } 

    void OnClick() {
       // Once the player owns a fund type, clicks no longer change the selection.
       if (MainPlayer.Instance.levelFundType > 0) {
            return;
        }

        Selected = true;
    }
}
