/*
 * Keeps the AssetBundle loaded for a type-2 registry entry and releases it when the entry is
 * disposed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// AssetBundle 资源, type 2
/// </summary>
public class AssetBundleInfo : ResourceInfo
{
    public AssetBundle assetBundle;

    public AssetBundleInfo(Dictionary<string, object> respData) : base(respData)
    {
    }

    public override void dispose()
    {
        if (assetBundle != null)
            assetBundle.Unload(false);
        assetBundle = null;
        base.dispose();
    }
}
