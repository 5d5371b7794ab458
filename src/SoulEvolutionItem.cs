/*
 * Shows one evolution target as a 3D model with a quality effect and a quality-colored name.
 * SetInfo reuses the model when the same appearance is already loaded and otherwise rebuilds it.
 * It then requests the effect asynchronously, and OnEffectLoad attaches the effect when it
 * arrives. OnHandleEvolution sends the target ID and soul index stored by the last SetInfo.
 */
using UnityEngine;

public class SoulEvolutionItem : MonoBehaviour
{
    private RoleObject ro_ = null;
    public Transform model = null;

    /// <summary>
    /// index is the soul index passed by the window, and refid is the target reference's ID; both
    /// are sent on evolution.
    /// </summary>
    int index;
    int refid;

    GameObject colorEffect = null;
    public UILabel soulEvolutionSoulName = null;

    public void SetInfo(SoulReference soul, int currentindex)
    {
        refid = soul.ID;
        index = currentindex;
        // Rebuilds when there is no model, when loading has not finished, or when the appearance
        // differs.
        if (ro_ == null || !ro_.IsLoadOver || ro_.cr.Apprid != soul.ApprId)
        {
            if (ro_ != null)
            {
                ro_.Dispose();
                ro_ = null;
            }

            ClientRole cr = new ClientRole(0);
            cr.Apprid = soul.ApprId;
            ro_ = RoleObject.CreateGameObject(cr, true);
            ro_.Setlayer(11);
            ro_.Transform.parent = model;
            ro_.Transform.localScale = Vector3.one;
            ro_.Transform.localEulerAngles = Vector3.zero;
            ro_.Transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        }
        ro_.Transform.localEulerAngles = Vector3.zero;
        // The effect object is named after its quality in OnEffectLoad, so it reloads only when
        // the quality changes or the effect is not under model.
        if (colorEffect == null || colorEffect.name != soul.Quality.ToString() || colorEffect.transform.parent != model)
            XYSingleAssetLoader.AsyncLoad(GetSoulEffectByQuality(soul.Quality), OnEffectLoad, soul.Quality.ToString());
        if (ro_ != null && ro_.Animation != null && ro_.Animation["stand1"] != null)
        {
            // Toggling the component and then stopping before CrossFade restarts the idle clip
            // from its start.
            ro_.Animation.enabled = false;
            ro_.Animation.enabled = true;
            ro_.Animation.Stop("stand1");
            ro_.Animation.CrossFade("stand1");
        }
        soulEvolutionSoulName.text = soul.Name;
        soulEvolutionSoulName.color = ItemReference.GetColorByQuality(soul.Quality);
    }

    public static string GetSoulEffectByQuality(int quality)
    {
        // Qualities outside 1 to 5 fall back to the quality-1 path.
        string effect = "res/effect/go_ui_eff_009_01.go";
        switch (quality)
        {
            case 1:
                effect = "res/effect/go_ui_eff_009_01.go";
                break;
            case 2:
                effect = "res/effect/go_ui_eff_009_02.go";
                break;
            case 3:
                effect = "res/effect/go_ui_eff_009_03.go";
                break;
            case 4:
                effect = "res/effect/go_ui_eff_009_04.go";
                break;
            case 5:
                effect = "res/effect/go_ui_eff_009_05.go";
                break;
        }
        return effect;
    }

    private void OnEffectLoad(object context, Object res)
    {
        // The old effect is destroyed before the new one is checked, so a failed load leaves no
        // effect shown.
        if (colorEffect != null)
        {
            GameObject.Destroy(colorEffect);
            colorEffect = null;
        }
        if (res)
        {
            colorEffect = res as GameObject;
            if (context != null)
                colorEffect.name = context as string;

            // The model's parent is model, which lets the parent check in SetInfo pass on later
            // calls.
            colorEffect.transform.parent = ro_.Transform.parent;
            colorEffect.transform.localPosition = new Vector3(0, 0, -10);
            colorEffect.transform.localRotation = Quaternion.identity;
            colorEffect.transform.localScale = Vector3.one * 0.5f;
            XYClientCommon.ChangeLayer(colorEffect, 11, true);
        }
    }

    private void OnHandleEvolution()
    {
        // The using block disposes the packet right after Send.
        using (MsgPacket.EvolutionSoul evolutionSoulMsg = new MsgPacket.EvolutionSoul())
        {
            evolutionSoulMsg.SetSoul(refid, index);
            evolutionSoulMsg.Send();
        }
    }
}
