/*
 * Buttons for assist categories: setItem labels a button with its category name and stores a
 * callback. OnActivate swaps the up and down labels and runs the callback when the button turns
 * active. OnClick reports the category to MainPlayer.
 */
using UnityEngine;
using Client;

public static class AssistCategoryDisplay
{
	public static string getAssistCategory2Name(int id)
	{
		return EditorEnumDescribe<AssistCategory>.GetName(id);
	}
}
public class FuncTypeButtonUI : MonoBehaviour {
	
	public UILabel lblUP;
	public UILabel lblDOWN;
	private int assistCategory_;
	
	private System.Action<int> action_;
	
	/// <summary>
	/// Only an activation runs the callback; a deactivation just swaps the labels back.
	/// </summary>
	public void OnActivate(bool isActive)
	{
		if(lblUP!=null && lblDOWN!=null )
		{
			lblUP.gameObject.SetActive(!isActive);
			lblDOWN.gameObject.SetActive(isActive);
		}		
		if(isActive && action_ !=null )
			action_(assistCategory_);
	}
	
	
	// 设置按钮项
	public void setItem(int assistCategory, System.Action<int> action, bool selectSelfNow=false)
	{
		lblUP.text = AssistCategoryDisplay.getAssistCategory2Name(assistCategory) ;
		lblDOWN.text = lblUP.text;
		assistCategory_ =assistCategory;
		action_ = action;
		// startsChecked is cleared first, so a reused button starts unchecked unless selectSelfNow
		// asks otherwise.
		UICheckbox ch = gameObject.GetComponent<UICheckbox>();
		ch.startsChecked = false;
		if ( selectSelfNow && action_ != null )
		{
			ch.startsChecked = true;
			action_(assistCategory_);
		}
	}
	
	public void SetIsSelect(bool isSelect)
	{
		gameObject.GetComponent<UICheckbox>().isChecked = isSelect;
	}
	
	public void OnClick()
	{
		MainPlayer.Instance.OperateAssistant2Log(assistCategory_, -1);
	}
}
