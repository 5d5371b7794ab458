/*
 * Switches between a default window and an appointment window with its grid, through static
 * methods that act on the instance whose Start ran last. Showing the appointment window always
 * hides the default one, and going back hides it and restores the default.
 */
using UnityEngine;

public class CampUI : MonoBehaviour 
{
	static CampUI instance_;
	
	public GameObject defaultWnd_;
	
	public GameObject appointWnd_;
	public UIGrid appointGrid_;

	void Start () 
	{
		instance_ = this;
	}
	
	void OnEnable()
	{
		// Before Start has run, instance_ is still null, so an enable that comes first skips this.
		if(instance_ != null) OnActiveDefaultWnd();
	}
	
	public static void OnActiveDefaultWnd()
	{
		if(!instance_.defaultWnd_.gameObject.activeInHierarchy)
			instance_.defaultWnd_.gameObject.SetActive(true);
	}
	
	public static void OnActiveAppointWnd(bool isShow)
	{
		if(instance_.defaultWnd_.gameObject.activeInHierarchy)
			instance_.defaultWnd_.gameObject.SetActive(false);
		
		instance_.appointWnd_.gameObject.SetActive(isShow);
		instance_.appointGrid_.gameObject.SetActive(isShow);
	} 
	
	void OnAppointBack()
	{
		OnActiveAppointWnd(false);
		OnActiveDefaultWnd();
	}
}
