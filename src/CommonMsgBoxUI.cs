using UnityEngine;

/// <summary>
/// 通用消息框: a box with a title, a message and one or two buttons. A click on a button
/// (OnFirstClick / OnSecondClick, from the button's UIButtonMessage) calls the box's callback with
/// the button and closes the box. Without a second text the box has one button.
/// </summary>
public class CommonMsgBoxUI : MonoBehaviour
{
	public enum ClickType
	{
		First,
		Second,
	}

	public class CommonMsg
	{
		public ClickType ct_;
	}

	public delegate void AsyncLoadCallBack(CommonMsg om);

	public UILabel titleLabel;
	public UILabel contentLabel;
	public UILabel firstLabel;
	public UILabel secondLabel;
	public GameObject secondButton;
	AsyncLoadCallBack callback_;

	/// <summary>Opens a new box; msgType 0 (what every caller passes) is the plain box.</summary>
	public static CommonMsgBoxUI CreateCommonMsgBox(AsyncLoadCallBack callback, string title, string content, string first, string second, int msgType = 0, UIWidget.Pivot pivot = UIWidget.Pivot.Center)
	{
		GameObject go = (GameObject)Instantiate(Resources.Load("UI/CommonMsgBoxUI"));
		go.name = "CommonMsgBoxUI";
		CommonMsgBoxUI box = go.GetComponent<CommonMsgBoxUI>();
		box.callback_ = callback;
		box.titleLabel.text = title;
		box.contentLabel.text = content;
		box.contentLabel.pivot = pivot;
		box.firstLabel.text = first;
		box.secondLabel.text = second;
		box.secondButton.SetActive(second != null);
		return box;
	}

	void OnFirstClick()
	{
		Click(ClickType.First);
	}

	void OnSecondClick()
	{
		Click(ClickType.Second);
	}

	void Click(ClickType ct)
	{
		Destroy(gameObject);
		if (callback_ != null)
			callback_(new CommonMsg { ct_ = ct });
	}
}
