/*
 * Shows one boss entry of the selection window from a config record and, on its go button, walks
 * the player to that boss's stored map and position and then closes the window. The icon loads
 * asynchronously, so the name and description appear before it.
 */
using System;
using UnityEngine;
using XMLDATA;

public class BossSelectItem : MonoBehaviour
{
    public UILabel boss_name_;

    public UILabel boss_desc_;

    public UITexture boss_Icon_;//头像

    private float posX_;

    private float posY_;

    private int mapId_ = -1;

    public void SetBossInformation(BossSelectInfor cnfg)
    {
        if (cnfg == null)
            return;
        boss_name_.text = cnfg.BossName;
        boss_desc_.text = cnfg.BossDescript;
        XYSingleAssetLoader.AsyncLoad(cnfg.IconName + ".tex", OnLoaded, this.gameObject, false);
        mapId_ = cnfg.MapID;
        posX_ = cnfg.PositionX;
        posY_ = cnfg.PositionY;
    }

    void OnLoaded(object context, UnityEngine.Object res)
    {
        GameObject ctx = context as GameObject;
        // Unity's bool test also treats a destroyed GameObject as false, so a load that finishes
        // after the entry is gone changes nothing.
        if (!ctx)
        {
            return;
        }

        if (res == null)
        {
            return;
        }

        boss_Icon_.mainTexture = res as Texture;
        boss_Icon_.shader = Shader.Find("Unlit/Transparent Colored");
        if (!boss_Icon_.gameObject.activeInHierarchy)
            boss_Icon_.gameObject.SetActive(true);
    }

    void OnLetsGoBt()
    {
        AutoMove.Goto(posX_, posY_, mapId_, true);
        BossSelectUI.CloseBossSelectWnd();
    }
}
