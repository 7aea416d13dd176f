/*
 * Keeps the same event bookkeeping as SpineTool, but for a SkeletonGraphic. Clips play on track 0,
 * and animation-state subscriptions are recorded by event type. They are removed on the next
 * PlayAnim or when the object is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;
using XLua;

public class SpineUITool : MonoBehaviour
{
    public SkeletonGraphic skeletonGraphic;
    public Dictionary<AnimationType, List<Spine.AnimationState.TrackEntryDelegate>> dicAction = new Dictionary<AnimationType, List<Spine.AnimationState.TrackEntryDelegate>>();
    public string curAnimation = string.Empty;
    void Awake()
    {
        // Overwrites any Inspector assignment; without a SkeletonGraphic on this object, PlayAnim
        // returns early.
        skeletonGraphic = GetComponent<SkeletonGraphic>();
    }
    
    public void EnableMeshRenderer(bool enable)
    {

    }

    void Start()
    {
    }

    void OnDestroy()
    {
        ReleaseDele();
    }

    public void PlayAnim(string clip, bool loop)
    {
        if (!skeletonGraphic)
            return;
        // Old handlers are removed before SetAnimation, so callers register handlers for a clip
        // after calling PlayAnim.
        ReleaseDele();

        curAnimation = clip;
        skeletonGraphic.AnimationState.SetAnimation(0, clip, loop);
    }

    public void RegisterEvent(AnimationType animationType, LuaFunction fun)
    {
        // The anonymous delegate ignores its TrackEntry argument and checks fun each time it
        // fires.
        Spine.AnimationState.TrackEntryDelegate trackEntryDelegate = delegate { if (fun != null) fun.Call(); };
        RegisterEvent(animationType, trackEntryDelegate);


    }

    public void RegisterEvent(AnimationType animationType, Spine.AnimationState.TrackEntryDelegate call = null)
    {
        if (animationType == AnimationType.OnComplete)
            skeletonGraphic.AnimationState.Complete += call;

        if (animationType == AnimationType.OnDispose)
            skeletonGraphic.AnimationState.Dispose += call;

        if (animationType == AnimationType.OnEnd)
            skeletonGraphic.AnimationState.End += call;

        if (animationType == AnimationType.OnInterrupt)
            skeletonGraphic.AnimationState.Interrupt += call;

        if (animationType == AnimationType.OnStart)
            skeletonGraphic.AnimationState.Start += call;

        // A list is created per event type on first use; registering a delegate twice stores it
        // twice and subscribes it twice.
        if (!dicAction.ContainsKey(animationType))
            dicAction.Add(animationType, new List<Spine.AnimationState.TrackEntryDelegate>());

        dicAction[animationType].Add(call);
    }

    void ReleaseDele()
    {
        foreach (var value in dicAction)
        {
            if (value.Value == null)
                continue;

            foreach (var del in value.Value)
                ReleaseDele(value.Key, del);
        }
        // Cleared after the loop, because changing a dictionary while enumerating it throws.
        dicAction.Clear();
    }

    void ReleaseDele(AnimationType animationType, Spine.AnimationState.TrackEntryDelegate trackEntryDelegate)
    {
        // Each type maps to the single event that RegisterEvent subscribed for it.
        if (animationType == AnimationType.OnComplete)
            skeletonGraphic.AnimationState.Complete -= trackEntryDelegate;

        if (animationType == AnimationType.OnDispose)
            skeletonGraphic.AnimationState.Dispose -= trackEntryDelegate;

        if (animationType == AnimationType.OnEnd)
            skeletonGraphic.AnimationState.End -= trackEntryDelegate;

        if (animationType == AnimationType.OnInterrupt)
            skeletonGraphic.AnimationState.Interrupt -= trackEntryDelegate;

        if (animationType == AnimationType.OnStart)
            skeletonGraphic.AnimationState.Start -= trackEntryDelegate;
    }
}
