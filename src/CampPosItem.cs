/*
 * Clicking this object opens the appointment window through CampUI's static entry point.
 */
using UnityEngine;

public class CampPosItem : MonoBehaviour
{
	void Start()
	{
	}
	
	void OnClick()
	{
		CampUI.OnActiveAppointWnd(true);
	}
}
