/*
 * Runs a quantity-and-price dialog for buying one store item. SetUI fills the item labels, stores
 * price, store id, the quantity cap and a purchase callback, then activates the object, and
 * OnEnable resets the quantity text to "1". Each frame Update parses the input text into
 * _inputNum, clamps it to MaxInput, and refreshes the total-cost label and the VIP discount price.
 * The keypad methods edit that same text. buy either passes the quantity to OnPurchase after a
 * balance check, or checks the store's limited stock before calling BuyStoreItem.
 */
using UnityEngine;
using System;

public class BuyPropTip : MonoBehaviour {
	public UILabel nameLabel;
	public UILabel priceLabel;
	public UISprite iconSprite;
	public UILabel desLabel;
	public UIInput input;
	public UILabel useGoldLabel;
    public UISprite moneyIcon;
    public UISprite moneyCountIcon;

	public GameObject keyBoard;
    public GameObject VipScaleObject;
    public UILabel VipSaclePriceLabel;
    public int storeId;

	int _price;

    bool isClearInput = false;

    #region MaxInput
    int _inputNum = 1;
    private int MAX_BUY_NUM = 9999;
    private int MAX_INPUT_LENGTH = 4;
    public int max_input_=0;

    /// <summary>
    /// The setter caps the value at MAX_BUY_NUM, so a bag space of 12000 is stored as 9999; smaller
    /// values, including 0 or negatives, pass through unchanged.
    /// </summary>
    public int MaxInput
    {
        get { return max_input_; }
        set
        {
            if (value > MAX_BUY_NUM)
                value = MAX_BUY_NUM;
            max_input_ = value;
        }
    }
    /// <summary>
    /// 外部接口
    /// </summary>

    public System.Action<int> OnPurchase;//购买方法

    private bool purchaseNormalItem = false;

    /// <summary>
    /// 设置尖刀束弹给的自选道具（可购买多个）
    /// </summary>
    /// <param name="price">价格</param>
    /// <param name="itemId">道具的id</param>
    /// <param name="maxCount">背包中还能存放的最大量</param>
    /// <param name="purchaseNormalItem">购买方式是否是个人购买正规道具，购买正规道具购买时会扣钱，但不会把限购数据填进去</param>
    public void SetUI(int price,  int storeId, int itemId, int maxCount,bool purchaseNormalItem,Action<int> purchaseEvent)
    {
        this.price = price;
        this.storeId = storeId;
        this.MaxInput = maxCount;
        ItemReference itemRef = Global.item_mgr.GetReference(itemId);
        // On an unknown item id the method returns after price, storeId and MaxInput are set but
        // before the callback is stored or the object is activated, so the dialog stays hidden.
        if (itemRef == null)
        {
            LOG.Trace("找不到此物品id ：" + itemId);
            return;
        }
        this.iconSprite.spriteName = UIManager.GetUISprintname(itemRef.IconFile);
        this.nameLabel.text = itemRef.Name;
        this.nameLabel.color=ItemReference.GetColorByQuality(itemRef.Quality);
        this.desLabel.text = itemRef.Comment;
        this.moneyCountIcon.spriteName = moneyIcon.spriteName;
        this.purchaseNormalItem = purchaseNormalItem;
        this.OnPurchase = purchaseEvent;
        gameObject.SetActive(true);
    }

    #endregion
	void Start () {
		input.maxChars = 3;
		input.validator += validator;
	}

    void Update()
    {
        if (string.Empty != input.text)
        {
            // The text is re-read every frame: with MaxInput 99, typed "250" becomes 99 and the
            // field is rewritten to "99"; text longer than MAX_INPUT_LENGTH is likewise replaced
            // by MaxInput.
            _inputNum = int.Parse(input.text);
            if (input.text.Length > MAX_INPUT_LENGTH || _inputNum > MaxInput)
                _inputNum = MaxInput;
            input.text = _inputNum.ToString();
        }
        else
        {
            _inputNum = 1;
        }

        goldNum = _inputNum * _price;
        if (goldNum.ToString() != useGoldLabel.text)//值改变
            useGoldLabel.text = goldNum.ToString();

        TryVipScale();
    }
    int goldNum=0;
    void OnEnable()
    {
        // Marks the preset "1" as disposable so the first keypad digit replaces it instead of
        // being appended to it.
        isClearInput = true;
        input.text = "1";

        TryVipScale();
    }
	

	public void Close()
	{
		gameObject.SetActive (false );
	}

	public int price
	{
		set 
		{
			_price = value;
			priceLabel.text = _price.ToString();
		}

	}


    public void TryVipScale()
    { 
        if (!MainPlayer.Instance.storeData.ContainsKey(storeId))
            return;
        StoreReference storeRef = MainPlayer.Instance.storeData[storeId];
        // The discount line appears only when the VIP discount is open, the sale value differs
        // from 10000 and the entry's CostType is 1; 10000 would make the ratio in ShowVipScale
        // exactly 1.
        if (MainPlayer.Instance.CheckVipDiscountOpen() && MainPlayer.Instance.GetIBAmountVipSale() != 10000 && storeRef.CostType == 1)
        {
            if (!VipScaleObject.activeSelf)
                VipScaleObject.SetActive(true);
            ShowVipScale();
        }
        else
        {
            if (VipScaleObject.activeSelf)
                VipScaleObject.SetActive(false);
        }

     }

    void ShowVipScale()
    {
        // The sale value is used as a ratio over 10000 and the result is rounded up: 8500 with 3
        // items at price 30 gives 0.85 × 90 = 76.5, shown as 77.
        VipSaclePriceLabel.text = Math.Ceiling((MainPlayer.Instance.GetIBAmountVipSale() / 10000.0f) * _inputNum * _price).ToString();
    }

	public void buy()
	{
		// Reached when the text parses to zero, such as "0" or "00", since Update only substitutes
		// 1 for an empty field.
		if (_inputNum <= 0)//出现错误的情况
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SHOP_BUY_COUNT_ZERO), false);
			return;
		}
        // This path only checks the balance against price × quantity, hands the quantity to
        // OnPurchase and hides the dialog; it does not call BuyStoreItem or check the store's
        // limit.
        if (purchaseNormalItem)
        {
            int cost = _price * _inputNum;
            if (!MainPlayer.Instance.AmountIsEnough(cost))
            {
                GameMessgeUI.ShowAskRecharge();
                return;
            }
            if (OnPurchase != null)
                OnPurchase(_inputNum);
            gameObject.SetActive(false);
            return;
        }

		StoreReference sRef = MainPlayer.Instance.GetStoreRef(storeId);
		// A positive limited_count marks a stock-limited entry; none left shows a sold-out prompt,
		// and fewer left than requested (2 left, 5 asked) shows a prompt carrying the remaining
		// count.
		if (sRef != null && sRef.limited_count > 0 && sRef.current_count == 0)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SHOP_LOOT_NOTHING), false);
			return;
		}
		
		if (sRef != null && sRef.limited_count > 0 && sRef.current_count < _inputNum) 
		{
			GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.SHOP_LOOT_REMAINDER_COUNT), sRef.current_count), false);
			return;
		}
		MainPlayer.Instance.BuyStoreItem(storeId, _inputNum);
        gameObject.SetActive(false);
	}

	char validator(string currentText, char nextChar)
	{
		if (char.IsNumber(nextChar) == false)
		{
			nextChar = '\0';
		}
		return nextChar;
	}

    private void inputNum(int num)
    {
        if (isClearInput)
        {
            isClearInput = false;
            inputC();
        }
        // With MaxInput 50, text "12" is shorter than four characters, so "123" is allowed here
        // and Update later clamps it to 50; empty text never reaches int.Parse because the length
        // test comes first.
        if (input.text.Length < MAX_INPUT_LENGTH || int.Parse(input.text) < MaxInput)
        {
            input.text += num.ToString();
        }
        else
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SHOP_INPUT_BUY_MAX_NUM), false, 0);
    }

    public void ShowKeyboard()
    {
        if (MaxInput == 1)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.SHOP_INPUT_BUY_MAX_NUM_1), false, 0);
            return;
        }
        keyBoard.SetActive(true);
    }
	public void input0()
	{
	    MyDebug.Log("input0");
        inputNum(0);
	}
	
	public void input1()
	{
        inputNum(1);
	}
	
	public void input2()
	{
		inputNum(2);
	}

	public void input3()
	{
        inputNum(3);
	}

	public void input4()
	{
        inputNum(4);
	}

	public void input5()
	{
        inputNum(5);
	}

	public void input6()
	{
        inputNum(6);
	}	

	public void input7()
	{
        inputNum(7);
	}

	public void input8()
	{
        inputNum(8);
	}

	public void input9()
	{
        inputNum(9);
	}

	public void inputC()
	{
		input.text = string.Empty;
	}

    public void MaxClick()
    {
        isClearInput = true;
        _inputNum = MaxInput;
        input.text = _inputNum.ToString();

    }
	public void inputD()
	{
		if (input.text.Length > 0)
		{
			input.text = input.text.Remove(input.text.Length - 1);
		}
	}

	public void closeKeyBoard()
	{
		keyBoard.SetActive(false);
	}
}
