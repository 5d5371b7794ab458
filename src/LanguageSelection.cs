/*
 * Fills the sibling popup list with the names of the localization language assets, and writes the
 * chosen entry back to the localization singleton's current language.
 */
using UnityEngine;

/// <summary>
/// Sets the localization file used by all labels present in the scene.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Start ()
	{
		mList = GetComponent<UIPopupList>();
		UpdateList();
		mList.eventReceiver = gameObject;
		mList.functionName = "OnLanguageSelection";
	}

	void UpdateList ()
	{
		// With no localization instance or no languages, the popup keeps its existing items.
		if (Localization.instance != null &&
			Localization.instance.languages != null &&
			Localization.instance.languages.Length > 0)
		{
			mList.items.Clear();

			for (int i = 0, imax = Localization.instance.languages.Length; i < imax; ++i)
			{
				TextAsset ta = Localization.instance.languages[i];
				// Null assets are skipped, so list positions need not match array indices.
				if (ta != null) mList.items.Add(ta.name);
			}

			mList.selection = Localization.instance.currentLanguage;
		}
	}

	void OnLanguageSelection (string language)
	{
		if (Localization.instance != null) Localization.instance.currentLanguage = language;
	}
}
