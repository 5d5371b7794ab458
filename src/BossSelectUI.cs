/*
 * Registers an opener for the boss-select window and, each time the window becomes active, hands
 * each config record to the item slot with the same index. The last awakened instance is kept
 * statically so items can close the window.
 */
using UnityEngine;
using XMLDATA;
using GameDefine;

public class BossSelectUI : MonoBehaviour, IUIEntry
{
    public int GetDefineID()
    {
        return 0;
    }

    public BossSelectItem[] select_item;

    public static void Initialize()
    {
        ActivityUIOpener.RegOpener((int)ACT_OPEN_WND_EVENT.BossSelect, OpenBossSelectWnd);
    }

    static BossSelectUI instance_;

    private void Awake()
    {
        instance_ = this;
    }

    private void OnEnable()
    {
        BossSelectInfor[] cnfg = Global.config.boss_select.SelectConf;

        // Record i goes to slot i, and a null record or null slot leaves that slot as it was.
        for (int i = 0; i < cnfg.Length; i++)
        {
            if (cnfg[i] != null && select_item[i] != null)
            {
                select_item[i].SetBossInformation(cnfg[i]);
            }
        }
    }

    public static GameObject OpenBossSelectWnd()
    {
        return WindowControl.ShowWindowWithCheckCoExist(UIWindow.BOSSSELECTWND, true, true, true);
    }

    public static void CloseBossSelectWnd()
    {
        if (instance_.gameObject.activeInHierarchy)
        {
            instance_.gameObject.SetActive(false);
        }
    }
}
