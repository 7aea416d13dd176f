/*
 * Collects a group of resources and asks LoaderManager to load each one with this bag's own
 * handlers. It fires mLoadedCompleteHandler once the bag is sealed and every collected resource
 * has either loaded or failed. Callers add resources first and then call CreateEnd. A resource
 * that is already loaded calls the complete handler during addResource, before the bag is sealed,
 * so CreateEnd runs the check again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ResourceBag
{
    public delegate void AssetCollectDepComplete(ResourceBag assetCollectDep);

    public List<ResourceInfo> mCollectAssets = new List<ResourceInfo>();

    protected List<ResourceInfo> mErrorAssets = new List<ResourceInfo>(); 
    protected bool mFounded = false;
    protected int mRefCount = 0;
    public AssetCollectDepComplete mLoadedCompleteHandler = null;

    protected List<object> mParams = new List<object>();

    public int succeedCount = 0;

    public ResourceBag()
    {

    }

    public bool addResource(string resId, int loadLevel)
    {
        ResourceInfo resourceInfo = ResourceManager.getInfoById(resId);
        if (resourceInfo == null)
        {
            return false;
        }
        // A resource already in the bag is neither added nor requested again, yet still counts as
        // success.
        if (IsInBagContains(resId)) return true;
        mCollectAssets.Add(resourceInfo);
        LoaderManager.instance().loadInfo(resourceInfo, onLoaderCompleteHandler, onLoaderErrorHandler, loadLevel);
        return true;
    }

    public bool addResource(List<string> resids, int loadLevel)
    {

        // Only the result for the last id is returned, and a null or empty list gives false; for
        // ids a, unknown, b the result is b's true.
        bool bo = false;
        if (resids != null)
            for (int i = 0; i < resids.Count; i++)
            {
                bo = addResource(resids[i], loadLevel);
            }
        return bo;
    }
    public bool addResource(ResourceInfo resInfo, int loadLevel)
    {
        if (resInfo == null) return false;
        if (IsInBagContains(resInfo.id)) return true;
        mCollectAssets.Add(resInfo);
        LoaderManager.instance().loadInfo(resInfo, onLoaderCompleteHandler, onLoaderErrorHandler, loadLevel);
        return true;
    }

    public bool IsInBagContains(string resId)
    {
        for (int i = mCollectAssets.Count, j = 0; j < i; j++)
        {
            if (mCollectAssets[j].id == resId)
                return true;
        }
        return false;
    }

    public ResourceInfo getResource(string resId)
    {
        for (int i = mCollectAssets.Count, j = 0; j < i; j++)
        {
            if (mCollectAssets[j].id == resId)
                return mCollectAssets[j];
        }
        return null;
    }

    public ResourceInfo removeResource(string resId)
    {
        ResourceInfo resourceInfo = null;
        for (int i = mCollectAssets.Count, j = 0; j < i; j++)
        {
            if (mCollectAssets[j].id == resId)
            {
                resourceInfo = mCollectAssets[j];
                // Only the first entry with this id is removed.
                mCollectAssets.RemoveAt(j);
                break;
            }
        }
        return resourceInfo;
    }

    public System.String ResourceBagToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
        for (int i = mCollectAssets.Count, j = 0; j < i; j++)
        {
            sb.AppendLine(mCollectAssets[j].ToString());
        }
        return sb.ToString();
    }

    /// <summary>
    /// A resource counts as finished when loaded or recorded in mErrorAssets; with three collected,
    /// two loaded and one failed, the bag is complete. Null entries are skipped.
    /// </summary>
    private bool IsComplete()
    {
        if (mCollectAssets != null)
        {
            for (int i = 0; i < mCollectAssets.Count; i++)
            {
                ResourceInfo res = mCollectAssets[i];
                if (res != null)
                {
                    ResourceInfo errorResInfo = getErrorResourceInfo(res.id);
                    if (errorResInfo == null && !res.isLoaded)
                        return false;
                }
            }
        }
        return true;
    }

    public void CreateEnd()
    {
        // Sealing the bag lets the completion check pass; before this, every handler call ends
        // without firing.
        mFounded = true;

        DetectComplete();
    }
    public void DetectComplete()
    {
        if (mFounded && IsComplete() && mLoadedCompleteHandler != null)
            mLoadedCompleteHandler(this);
    }

    public void FoundComplete()
    {

    }

    void onLoaderCompleteHandler(ResourceInfo configInfo)
    {
        // Counts each complete callback this bag received, whether or not the bag is sealed yet.
        succeedCount++;
        if (mFounded && IsComplete() && mLoadedCompleteHandler != null)
            mLoadedCompleteHandler(this);
    }

    void onLoaderErrorHandler(ResourceInfo configInfo)
    {
        // Failed resources are remembered so IsComplete treats them as finished instead of waiting
        // on them.
        mErrorAssets.Add(configInfo);
        DetectComplete();
    }

    public ResourceInfo getErrorResourceInfo(string resId)
    {
        if (mErrorAssets.Count > 0)
        {
            for (int i = 0; i < mErrorAssets.Count; i++)
            {
                if (resId == mErrorAssets[i].id)
                {
                    return mErrorAssets[i];
                }
            }
        }
        return null;
    }

    public List<object> depParams
    {
        get { return mParams; }
        set { if (mParams != value) mParams = value; }
    }
}
