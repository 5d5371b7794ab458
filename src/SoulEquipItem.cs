/*
 * One row in a soul's equipment list. setInfo fills the icon, name, level, target soul and the
 * operate label from an item, and records whether it is equipped. OnOperate then sends equip or
 * unequip for SoulUI's current soul index, using the bag index stored by setInfo.
 */
using UnityEngine;

public class SoulEquipItem : MonoBehaviour
{
    public UIBagItem ItemInfo;
    public UILabel TypeLabel;
    public UILabel NameLabel;
    public UILabel Levellabel;
    public UILabel OperateLabel;
    /// <summary>
    /// Chooses between unequip and equip in OnOperate and sets the operate label text.
    /// </summary>
    bool IsEquiped = false;

    public void setInfo(ClientItem item, int bagindex, bool isequiped)
    {
		// A null item leaves the whole row, including IsEquiped, as it was.
		if (item == null)
        {
			return;	
		}	
		
		IsEquiped = isequiped;		
		ItemInfo.SetItemInfo(0, false, item, bagindex);
		ItemInfo.UnSelect();
		
		NameLabel.text = ItemInfo.CurItemInfo_.reference.Name;
		Levellabel.text = "Lv " + ItemInfo.CurItemInfo_.stars;
		int soulId = SoulEquipProxy.GetEquipToSoul(item.refid);
		// -1 marks an item usable by any soul.
		if (soulId == -1)
        {
			TypeLabel.color = Color.blue;
			TypeLabel.text = ErrorCodes.GetText(ErrorCodes.SOUL_EQUIP_ALL);	
		}
        else
        {
			SoulReference sr = Global.soul_mgr.GetReference(soulId);		
			// An unknown soul reference returns here, leaving OperateLabel and IsEquiped-based
			// text unchanged.
			if (sr == null) return;	
			TypeLabel.color = new Color(0, 0.92941177f, 0.91764706f);
			TypeLabel.text = sr.Name + ErrorCodes.GetText(ErrorCodes.SOUL_EQUIP_SPECAIL);	
		}
		
		if (!IsEquiped)
        {
			OperateLabel.text  = ErrorCodes.GetText(ErrorCodes.ITEM_EQUIP_TIP);			
		} 
        else
        {	
			OperateLabel.text  = ErrorCodes.GetText(ErrorCodes.MAGIC_WEAPON_PUTOFF);	
		}	
	}   
	
	public void OnOperate()
    {
		if (IsEquiped)
        {
			MainPlayer.Instance.SendSoulUnEquipItem(SoulUI.instance_.CurrentSoulindex, ItemInfo.BagIndex_);
		} 
        else
        {		
			MainPlayer.Instance.SendSoulEquipItem(SoulUI.instance_.CurrentSoulindex, ItemInfo.BagIndex_);
		}	
	} 
}
