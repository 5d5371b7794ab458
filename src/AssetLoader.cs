/*
 * Loads a role's assets asynchronously through coroutines on this component, and reports
 * completion through callbacks instead of return values. LoadAsset starts LoadRole, which loads
 * the bone if none is cached and fires BoneLoaded. LoadRole then gathers look, equipment, king
 * avatar and magic weapon resource paths and hands them to AsyncUpdateEquip. AsyncUpdateEquip
 * loads each equip asset and descends through LoadEquip and AsyncLoadModel into models, meshes,
 * textures and effects. It calls UpdateEquip once the whole chain ends. Each request is polled
 * every frame until isDone, so assets load one after another; the results are only awaited, never
 * returned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using G9ZModel;

public class AssetLoader : MonoBehaviour
{
    /// <summary>
    /// With a null roleConfig, neither callback ever fires. The coroutine stops if this component's
    /// GameObject is deactivated or destroyed.
    /// </summary>
    public void LoadAsset(Role roleConfig, System.Action BoneLoaded, System.Action UpdateEquip, ClientItem[] Equip = null, ClientRole cr = null)
    {
        if (roleConfig == null)
        {
            return;
        }

        StartCoroutine(LoadRole(roleConfig, BoneLoaded, UpdateEquip, Equip, cr));
    }

    private IEnumerator LoadRole(Role roleConfig, System.Action BoneLoaded, System.Action UpdateEquip, ClientItem[] Equip = null, ClientRole cr = null)
    {
        // Defers all work by one frame, so no callback runs inside the LoadAsset call itself.
        yield return null;
        if (roleConfig != null)
        {
            AsyncLoadRequest loader = null;
            GameObject boneObj = ResourceManager.GetRoleObject(roleConfig.ApprId);
            // The bone is requested only when no cached object exists for ApprId and a bone path
            // is set. BoneLoaded fires in every case, without checking whether the load produced
            // an asset.
            if (!boneObj && !string.IsNullOrEmpty(roleConfig.Bone))
            {
                loader = XYSingleAssetLoader.AsyncLoad(roleConfig.Bone);
                while (!loader.isDone)
                {
                    yield return null;
                }
            }

            if (BoneLoaded != null)
            {
                BoneLoaded();
            }

            List<string> EquipPath = new List<string>();
            // Keeps BaseLook order and drops empty and repeated paths. For example, "a", "", "a",
            // "b" becomes "a", "b".
            for (int i = 0; i < roleConfig.BaseLook.Length; i++)
            {
                if (string.IsNullOrEmpty(roleConfig.BaseLook[i]) || EquipPath.Contains(roleConfig.BaseLook[i]))
                {
                    continue;
                }
                EquipPath.Add(roleConfig.BaseLook[i]);
            }

            if (Equip != null)
            {
                for (int i = 0; i < Equip.Length; i++)
                {
                    ClientItem ci = Equip[i];
                    // Equipment whose resource matches a base look or earlier item is added once,
                    // so it loads once.
                    if (ci != null && ci.reference != null && !string.IsNullOrEmpty(ci.reference.Resource) && !EquipPath.Contains(ci.reference.Resource))
                    {
                        EquipPath.Add(ci.reference.Resource);
                    }
                }
            }

            if (cr != null)
            {
                if (cr.IsKing)
                {
                    int avatarId = MiscCountryConfig.GetKingAvatar(cr.Camp, cr.Occupation);
                    // -1 means no king avatar exists for this camp and occupation.
                    if (avatarId != -1)
                    {
                        ItemReference avatarReference = Global.item_mgr.GetReference(avatarId);
                        if (avatarReference != null && !string.IsNullOrEmpty(avatarReference.Resource))
                        {
                            // Added without a Contains check, unlike the look and equipment paths,
                            // so it can repeat an earlier path.
                            EquipPath.Add(avatarReference.Resource);
                        }
                    }
                }

                if (cr.MagicWeaponAppridID != 0)
                {
                    GodWeaponReference refe = Global.godweapon_mgr.GetReference(cr.MagicWeaponAppridID);
                    if (refe != null && !string.IsNullOrEmpty(refe.Resource))
                    {
                        EquipPath.Add(refe.Resource);
                    }
                }
            }

            // With no paths to load, UpdateEquip is called at once, as UpdateEquip(cr, ...) does.
            if (EquipPath.Count > 0)
            {
                // Waiting on the nested coroutine keeps LoadRole running until every equipment
                // asset has finished.
                yield return StartCoroutine(AsyncUpdateEquip(EquipPath, UpdateEquip));
            }
            else if (UpdateEquip != null)
            {
                UpdateEquip();
            }
        }
    }

    /// <summary>
    /// Skips the bone and BoneLoaded. When the path list is empty or null, the callback runs
    /// synchronously inside this call, with no frame delay.
    /// </summary>
    public void UpdateEquip(ClientRole cr, System.Action UpdateEquip)
    {
        List<string> EquipPath = RoleObject.GetAssetEquip(cr);
        if (EquipPath != null && EquipPath.Count > 0)
        {
            StartCoroutine(AsyncUpdateEquip(EquipPath, UpdateEquip));
        }
        else if (UpdateEquip != null)
        {
            UpdateEquip();
        }
    }

    private IEnumerator AsyncUpdateEquip(List<string> EquipPaths, System.Action UpdateEquip)
    {
        yield return null;
        for (int i = 0; i < EquipPaths.Count; i++)
        {
            // Each path waits for the previous one to finish. A failed load is skipped without
            // error, and UpdateEquip is still called at the end.
            AsyncLoadRequest loader = XYSingleAssetLoader.AsyncLoad(EquipPaths[i]);
            while (!loader.isDone)
            {
                yield return null;
            }

            if (loader.asset)
            {
                // If the asset is not an Equip, the cast yields null and LoadEquip does nothing
                // for it.
                yield return StartCoroutine(LoadEquip(loader.asset as G9ZModel.Equip));
            }
        }
        // Empties the list passed in, including a list returned by RoleObject.GetAssetEquip.
        EquipPaths.Clear();
        EquipPaths = null;
        if (UpdateEquip != null)
        {
            UpdateEquip();
        }
    }

    private IEnumerator LoadEquip(Equip config)
    {
        yield return null;
        if (config != null)
        {
            for (int i = 0; i < config.Models.Length; i++)
            {
                // Models with no path are skipped. Each remaining model waits for the previous
                // one, and null casts are ignored by AsyncLoadModel.
                if (string.IsNullOrEmpty(config.Models[i].ModelPath))
                {
                    continue;
                }

                AsyncLoadRequest loader = XYSingleAssetLoader.AsyncLoad(config.Models[i].ModelPath);
                while (!loader.isDone)
                {
                    yield return null;
                }

                if (loader.asset)
                {
                    yield return StartCoroutine(AsyncLoadModel(loader.asset as G9ZModel.Model));
                }
            }
        }
    }

    /// <summary>
    /// Requests the bone, mesh, textures and effects in that order. Missing paths, null entries and
    /// inactive effects are skipped.
    /// </summary>
    private IEnumerator AsyncLoadModel(Model mi)
    {
        yield return null;

        if (mi != null)
        {
            AsyncLoadRequest loader;
            if (!string.IsNullOrEmpty(mi.SkinnedMeshBonePath))
            {
                loader = XYSingleAssetLoader.AsyncLoad(mi.SkinnedMeshBonePath);
                while (!loader.isDone)
                {
                    yield return null;
                }
            }

            if (!string.IsNullOrEmpty(mi.MeshPath))
            {
                loader = XYSingleAssetLoader.AsyncLoad(mi.MeshPath);
                while (!loader.isDone)
                {
                    yield return null;
                }
            }

            foreach (TextureConfig info in mi.Textures)
            {
                if (info == null || string.IsNullOrEmpty(info.TexturePath))
                    continue;

                loader = XYSingleAssetLoader.AsyncLoad(info.TexturePath);
                while (!loader.isDone)
                {
                    yield return null;
                }
            }

            foreach (EffectConfig effectInfo in mi.Effects)
            {
                if (effectInfo == null || string.IsNullOrEmpty(effectInfo.EffectAssetPath) || !effectInfo.Active)
                    continue;

                loader = XYSingleAssetLoader.AsyncLoad(effectInfo.EffectAssetPath);
                while (!loader.isDone)
                {
                    yield return null;
                }
            }
        }
    }
}
