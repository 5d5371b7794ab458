/*
 * Window for choosing and buying a level fund and for claiming its rewards. Start subscribes to
 * the player's fund-type property, the award event and FundItem selection changes, which OnDestroy
 * removes again. It then builds one FundItem per configured fund, and selecting one redraws the
 * reward rows, total gold, prompts and cost through InitFundAwardItems. Rows are pooled in two
 * lists and reused, with spare reward rows hidden. One button handler buys the selected fund or,
 * once a fund type is owned, requests the reward.
 */
using UnityEngine;
using System.Collections.Generic;
using Client;

public class LevelFundUI : MonoBehaviour {
	
    public Transform fundItemContainer;
    public FundItem fundItemTpl;
    public UIGrid fundUIGrid;

    public Transform fundAwardItemContainer;
    public FundAwardItem fundAwardItemTp;
    public UIGrid fundAwardUIGrid;
    public UISprite goldSprite;
    public UILabel totalGoldLabel;
    public UILabel prompt1Label;
    public UILabel prompt2Label;
    public UILabel costBtnLabel;
    public GameObject btnBuy;
    public GameObject btnAward;
    public UIImageButton buyButton;
	/// <summary>
	/// Set in Start. OnEnable skips its refresh until then, since Unity calls OnEnable ahead of the
	/// first Start.
	/// </summary>
	private bool mStarted = false;

    private List<FundItem> fundItemList = new List<FundItem>();
    private List<FundAwardItem> fundAwardItemList = new List<FundAwardItem>();

    // Use this for initialization
    void Start () {
		mStarted = true;
        // register event
        MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, (int)ClientBaseProperty.LEVEL_FUND_TYPE);
        ActivityData.OnEventLevelFundAward += OnEventLevelFundAward;
        FundItem.OnEventSelectedChanged += OnEventSelectedChanged;


        // begin init UI
        prompt1Label.text = ErrorCodes.GetText(ErrorCodes.LEVEL_FUND_PROMPT1_LABEL);

        InitFundItems(CurrentFundType);
	}

    void OnDestroy () {
        MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, (int)ClientBaseProperty.LEVEL_FUND_TYPE);
        ActivityData.OnEventLevelFundAward -= OnEventLevelFundAward;
        FundItem.OnEventSelectedChanged -= OnEventSelectedChanged;
    }

    void OnEnable() {
        // Update Funds
        if (mStarted) {
            // On later openings the reward list is rebuilt from the proxy's current fund info.
            InitFundAwardItems(MiscLevelFundProxy.currentLevelFundInfo);
        }
    }

    int CurrentFundType  {
        get {
            // The owned fund type, or 1 when none is owned (levelFundType 0 or below).
            int type = (MainPlayer.Instance.levelFundType > 0) ? MainPlayer.Instance.levelFundType : 1;
            return type;
        }
    }

    void Close() {
        gameObject.SetActive(false);
    }

    void OnEventSelectedChanged (LevelFundInfo info) {
        InitFundAwardItems(info);
    }

    // handle events
    void OnBasePropertyChanged(ClientRole role, int type, object value) {
        switch(type) {
        // Each change of this property updates the buttons and shows the buy-success prompt naming
        // the new type.
        case (int)ClientBaseProperty.LEVEL_FUND_TYPE:
            UpdateButton();
            GameMessgeUI.ShowPrompt(ErrorCodes.GetTextFormat(ErrorCodes.LEVEL_FUND_BUY_SUCCESS, 
                GlobalFun.getQualityLevelZh(MainPlayer.Instance.levelFundType, false)));
            break;
        }
    }

    void OnEventLevelFundAward() {
        // Redraws the selected fund's rewards so their claim states and the award button update.
        InitFundAwardItems(FundItem.SelectedItem.levelFundInfo);
    }

    void InitFundItems (int type) {
        FundItem item;
        LevelFundInfo[] funds = MiscLevelFundProxy.levelfundinfo;
        int count = funds.Length;
        int createdCount = fundItemList.Count;

        // Existing items are reused by index, and new ones are created only past the pooled count.
        for(int i = 0; i < count; i++) {
            if(i < createdCount) {
                item= fundItemList[i];
            }else {
                item = CreateFundItem();
            }

            item.SetLevelFundInfo(funds[i]);
            item.gameObject.SetActive(true);
           
            // Selecting the item of the current type fires OnEventSelectedChanged when it differs
            // from the previous selection, which fills the reward list.
            if(funds[i].type == type) {
                item.Selected = true;
            }

            // This is called on each pass, so the last call passes cellWidth * (count - 1); e.g.
            // 120 * 2 = 240 for three funds.
            float posX = fundUIGrid.cellWidth * i;
            fundUIGrid.AdjustBGCollider(posX);
        }

        // Asks the grid to lay out its children again.
        fundUIGrid.repositionNow = true;
    }

    void InitFundAwardItems(LevelFundInfo fundInfo) {
        if (fundInfo == null) {
            return;
        }

        int createdCount = fundAwardItemList.Count;
        LevelFundItemInfo[] funds = fundInfo.levelFundItemInfo;
        // A fund without reward entries (a null array) hides every pooled reward row instead.
        if(funds != null) {
            FundAwardItem item;
            int count = funds.Length;
            int totalGold = 0;
            int maxLevel = 0;

            int i = 0;
            for(; i < count; i++) {

                LevelFundItemInfo fundItem = funds[i];
                if(i < createdCount) {
                    item = fundAwardItemList[i];
                } else {
                    item = CreateFundAwardItem();
                }

                item.SetLevelFundItemInfo(fundItem, i);
                item.gameObject.SetActive(true);

                totalGold += fundItem.value;
                if(i == 0) {
                    // The prompt level comes from the first entry only.
                    maxLevel = fundItem.level;
                }
            }

            // Continues from count to hide reward rows left over from a longer fund.
            for(; i < createdCount; i++) {
                fundAwardItemList[i].gameObject.SetActive(false);
            }

            float posX = fundAwardUIGrid.cellWidth * count;
            fundAwardUIGrid.AdjustBGCollider(posX);
            fundAwardUIGrid.repositionNow = true;
            totalGoldLabel.text = GlobalFun.ToArtWorld(totalGold);

            Vector3 pos = goldSprite.transform.localPosition;
            // The gold icon sits 30 units per digit to the right of the label; e.g. 12500 has 5
            // digits, so x = label x + 150.
            pos.x = totalGoldLabel.transform.localPosition.x + totalGold.ToString().Length * 30;
            goldSprite.transform.localPosition = pos;
            prompt2Label.text = ErrorCodes.GetTextFormat(ErrorCodes.LEVEL_FUND_PROMPT2_LABEL, maxLevel);
            // This label text is also reused in the buy confirmation prompt.
            costBtnLabel.text = fundInfo.amount.ToString();
            UpdateButton();

        } else {
            // hide items
            for (int i = 0; i < createdCount; i++) {
                fundAwardItemList[i].gameObject.SetActive(false);
            }
        }
    }

    void UpdateButton() {
        if (MainPlayer.Instance.levelFundType > 0) {
           
            // Owning a fund swaps the buy button for the award button, which is enabled only while
            // HasLevelFundAward is true.
            btnBuy.SetActive(false);
            btnAward.SetActive(true);

            buyButton.isEnabled = ActivityData.Instance.HasLevelFundAward();
        } else {
            btnBuy.SetActive(true);
            btnAward.SetActive(false);
        }
    }

    FundItem CreateFundItem () {
        // Clones the template with the container's rotation, then reparents it. Setting
        // transform.parent keeps the world scale, so the template's local scale is copied back
        // afterwards.
        GameObject gItem = Instantiate(fundItemTpl.gameObject, 
                                       fundItemTpl.transform.position, 
                                       fundItemContainer.rotation) as GameObject;
        gItem.transform.parent = fundItemContainer;
        gItem.transform.localScale = fundItemTpl.transform.localScale;

        FundItem _item = gItem.GetComponent<FundItem>();
        fundItemList.Add(_item);
        return _item;
    }

    FundAwardItem CreateFundAwardItem () {
        // Same cloning steps as CreateFundItem, for reward rows.
        GameObject gItem = Instantiate(fundAwardItemTp.gameObject, 
                                       fundAwardItemTp.transform.position, 
                                       fundAwardItemContainer.rotation) as GameObject;
        gItem.transform.parent = fundAwardItemContainer;
        gItem.transform.localScale = fundAwardItemTp.transform.localScale;

        FundAwardItem _item = gItem.GetComponent<FundAwardItem>();
        fundAwardItemList.Add(_item);
        return _item;
    }

	void OnBuyClick ()
    {
        // Nothing happens without a selected fund.
        if(null == FundItem.SelectedItem || FundItem.SelectedItem.levelFundInfo == null) {
            return;
        }

        // When a fund is owned, this button claims rewards instead of buying.
        if (MainPlayer.Instance.levelFundType > 0) {
            ActivityData.Instance.ReqLevelFundAward();
            return;
        }
		
        if (!MainPlayer.Instance.AmountIsEnough(FundItem.SelectedItem.levelFundInfo.amount)) {
            GameMessgeUI.ShowAskRecharge();
            return;
        }


        // The type is captured now, so the confirmation callback buys the fund that was selected
        // at click time.
        int _type = FundItem.SelectedItem.levelFundInfo.type;
        // Buying below the highest configured type asks for confirmation first; the top type is
        // bought at once.
        if (MiscLevelFundProxy.maxLevelFundInfoType > _type) {
            string prompt = ErrorCodes.GetTextFormat(ErrorCodes.LEVEL_FUND_BUY_PROMPT,costBtnLabel.text);
            CommonMsgBoxUI.CreateCommonMsgBox(
            delegate(CommonMsgBoxUI.CommonMsg om)
                {
                    if (om.ct_ == CommonMsgBoxUI.ClickType.First)
                    {
                        ActivityData.Instance.ReqBuyLevelFund(_type);
                    }

                }, ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT),
                prompt,
                ErrorCodes.GetText(ErrorCodes.COMMON_OK),
                ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
        } else {
            ActivityData.Instance.ReqBuyLevelFund(_type);
        }
	}

    public static void OpenUI(){
        WindowControl.ShowWindowWithCheckCoExist(Window_ID.LEVEL_FUND, true, true, true);
    }
}
