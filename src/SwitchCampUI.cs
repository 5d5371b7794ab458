/*
 * Shows the configured camp-switch cost on every money label when the component wakes, and sends a
 * SwitchCampCheck packet with the chosen faction's numeric value for Shu, Wei or Wu. A static
 * helper opens the camp selection window.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class SwitchCampUI : MonoBehaviour
{
    public List<UILabel> MoneyLabels;

    private void Awake()
    {
        // Filled once in Awake, so the labels keep the cost read at that time.
        for (int i = 0; i < MoneyLabels.Count; ++i)
        {
            MoneyLabels[i].text = Global.config.switch_camp_config.cost_amount.ToString();
        }
    }

    public static void OpenSelectCampUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(CoType.COTYPE_SELECTCAMP, true, true, true);
    }

    void close()
    {
        gameObject.SetActive(false);
    }

    void SendCampSwitchCheck(int camp)
    {
        using (var msgPacket = new MsgPacket.SwitchCampCheck(camp))
        {
            msgPacket.Send();
        }
    }

    void OnSwitchShu()
    {
        SendCampSwitchCheck((int)HeroFaction.HF_SHU);
    }

    void OnSwitchWei()
    {
        SendCampSwitchCheck((int)HeroFaction.HF_WEI);
    }

    void OnSwitchWu()
    {
        SendCampSwitchCheck((int)HeroFaction.HF_WU);
    }
}
