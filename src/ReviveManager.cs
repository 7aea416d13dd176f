/*
 * Keeps a list of revive positions fed by the "addRevive", "clearRevive" and "OnEnableRePlay"
 * messages on cSPublicSubscribeSystem. getRevivePostion returns the last added position only if a
 * replay was flagged, otherwise zero. In both cases it clears the list and the flag, so each flag
 * yields one answer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ReviveManager : SingletonMono<ReviveManager>
{
    private object OnEnableRePlayObject, addReviveObject, clearReviveObject;
    List<Vector3> revives = new List<Vector3>();
    bool rePlay;
    void addRevive(Vector3 revive)
    {
        // Contains uses Vector3.Equals, so only positions identical in every component count as
        // duplicates.
        if (!revives.Contains(revive))
        {
            revives.Add(revive);
        }
    }
    public void clearRevive()
    {
        revives.Clear();

    }
    public Vector3 getRevivePostion()
    {
        Vector3 revive = Vector3.zero;
        if (rePlay)
        {
            // The last added wins: with (0,0,0) then (5,2,0) added, this returns (5,2,0); an empty
            // list also gives zero, which looks the same as no replay.
            revive = revives.Count > 0 ? revives[revives.Count - 1] : Vector3.zero;
        }
        clearRevive();
        rePlay = false;
        return revive;
    }


    public void OnEnableRePlay()
    {
        rePlay = true;
    }

    protected override void Awake()
    {
        base.Awake();
        // Each subscription handle is kept so OnDestroy can pass it to RemoveLitener.
        OnEnableRePlayObject = cSPublicSubscribeSystem.Subscribe("OnEnableRePlay", OnEnableRePlay);
        MyAction<Vector3> myAction = delegate (Vector3 revive) {
            addRevive(revive);
           
        };
        addReviveObject = cSPublicSubscribeSystem.Subscribe("addRevive",myAction);
        clearReviveObject = cSPublicSubscribeSystem.Subscribe("clearRevive", clearRevive);
    }

    protected override void OnDestroy()
    {
        // Listeners are removed before base.OnDestroy runs.
        cSPublicSubscribeSystem.RemoveLitener(OnEnableRePlayObject);
        cSPublicSubscribeSystem.RemoveLitener(addReviveObject);
        cSPublicSubscribeSystem.RemoveLitener(clearReviveObject);
        base.OnDestroy();
    }
}
