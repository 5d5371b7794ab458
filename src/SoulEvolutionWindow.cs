/*
 * Opens the evolution panel and fills up to three item slots with ten-star references in soul_mgr
 * order. Unfilled slots keep their old content.
 */
using UnityEngine;
using MsgPacket;

public class SoulEvolutionWindow : MonoBehaviour 
{
	public SoulEvolutionItem[] Items= new SoulEvolutionItem[3];
	void OnEnable()
	{

	}

	void OnDisable()
	{

	}
	
	public void Open(int currentSoulindex)
    {
		gameObject.SetActive(true);
		int count = 0;
		Global.soul_mgr.ForEach((soul) => {
			if (soul != null && soul.Star == 10 && count < 3)
            {
				Items[count].SetInfo(soul, currentSoulindex);
				count++;
			}
		});

	} 

	void OnHandleClose()
    {
		gameObject.SetActive(false);		
	}
}
