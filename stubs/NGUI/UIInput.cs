// Stands in for NGUI's UIInput: the text, the default text shown while it is empty, and typing: the
// characters of an OnInput message pass the validator and maxChars, as UICamera delivers them to the
// selected input; OnSelect gives the input focus (UICamera.inputHasFocus).
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public delegate char Validator(string currentText, char nextChar);

	public UILabel label;
	public int maxChars;
	public Validator validator;
	[SerializeField] string mText = "";
	[SerializeField] string mDefaultText = "";

	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? "";
			label.text = mText.Length > 0 ? mText : mDefaultText;
		}
	}

	public void SetDefaultText(string defaultText)
	{
		mDefaultText = defaultText ?? "";
		text = mText;
	}

	void OnSelect(bool isSelected) { UICamera.inputHasFocus = isSelected; }

	void OnInput(string input)
	{
		string s = mText;
		foreach (char ch in input)
		{
			char c = validator != null ? validator(s, ch) : ch;
			if (c == 0)
				continue;
			if (maxChars > 0 && s.Length >= maxChars)
				break;
			s += c;
		}
		text = s;
	}
}

/// <summary>Stands in for NGUI's UICamera: only whether a text input has the keyboard focus.</summary>
public class UICamera : MonoBehaviour
{
	public static bool inputHasFocus;
}
