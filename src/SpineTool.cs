/*
 * Plays Spine skeleton animations on track 0 and lets C# or Lua code subscribe to the animation
 * state's events. Each subscription is recorded by event type in dicAction so it can be removed
 * again. PlayAnim and OnDestroy remove them all, so handlers have to be registered after the
 * PlayAnim call for their clip.
 */
using Spine;
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class SpineTool : MonoBehaviour
{
  public SkeletonAnimation skeletonAnimation;
  private MeshRenderer meshRenderer;
  public Dictionary<AnimationType, List<Spine.AnimationState.TrackEntryDelegate>> dicAction = new Dictionary<AnimationType, List<Spine.AnimationState.TrackEntryDelegate>>();
  public string curAnimation = string.Empty;

  /// <summary>
  /// Both references are taken from this GameObject here, replacing any skeletonAnimation set in
  /// the Inspector.
  /// </summary>
  private void Awake()
  {
    this.meshRenderer = this.GetComponent<MeshRenderer>();
    this.skeletonAnimation = this.GetComponent<SkeletonAnimation>();
  }

  public void EnableMeshRenderer(bool enable) => this.meshRenderer.enabled = enable;

  /// <summary>
  /// Reading Renderer.materials gives this renderer its own material copies, so the shader change
  /// affects only this object.
  /// </summary>
  private void Start() => this.meshRenderer.materials[0].shader = Shader.Find("Spine/Skeleton");

  public void PlayAnim(string clip, bool loop)
  {
    if (!this.skeletonAnimation)
      return;
    // Clearing comes first, so handlers registered for the previous clip never fire for the new
    // one.
    this.ReleaseDele();
    this.curAnimation = clip;
    // SetAnimation on track 0 replaces whatever clip is playing there.
    this.skeletonAnimation.AnimationState.SetAnimation(0, clip, loop);
  }

  public void RegisterEvent(AnimationType animationType, LuaFunction fun)
  {
    // The wrapper checks fun on each call, so a null Lua function registers a delegate that does
    // nothing.
    this.RegisterEvent(animationType, (Spine.AnimationState.TrackEntryDelegate) (ted =>
    {
      if (fun != null)
        fun.Call();
      return;
    }));
  }

  /// <summary>
  /// A null call is still added to the list; unsubscribing a null delegate later changes nothing.
  /// Registering the same delegate twice subscribes it twice.
  /// </summary>
  public void RegisterEvent(AnimationType animationType, Spine.AnimationState.TrackEntryDelegate call = null)
  {
    if (animationType == AnimationType.OnComplete)
      this.skeletonAnimation.AnimationState.Complete += call;
    if (animationType == AnimationType.OnDispose)
      this.skeletonAnimation.AnimationState.Dispose += call;
    if (animationType == AnimationType.OnEnd)
      this.skeletonAnimation.AnimationState.End += call;
    if (animationType == AnimationType.OnInterrupt)
      this.skeletonAnimation.AnimationState.Interrupt += call;
    if (animationType == AnimationType.OnStart)
      this.skeletonAnimation.AnimationState.Start += call;
    if (!this.dicAction.ContainsKey(animationType))
      this.dicAction.Add(animationType, new List<Spine.AnimationState.TrackEntryDelegate>());
    this.dicAction[animationType].Add(call);
  }

  private void ReleaseDele()
  {
    foreach (KeyValuePair<AnimationType, List<Spine.AnimationState.TrackEntryDelegate>> keyValuePair in this.dicAction)
    {
      if (keyValuePair.Value != null)
      {
        foreach (Spine.AnimationState.TrackEntryDelegate trackEntryDelegate in keyValuePair.Value)
          this.ReleaseDele(keyValuePair.Key, trackEntryDelegate);
      }
    }
    // Cleared after the loop, because changing a dictionary while enumerating it throws.
    this.dicAction.Clear();
  }

  private void OnDestroy() => this.ReleaseDele();

  private void ReleaseDele(
    AnimationType animationType,
    Spine.AnimationState.TrackEntryDelegate trackEntryDelegate)
  {
    if (animationType == AnimationType.OnComplete)
      this.skeletonAnimation.AnimationState.Complete -= trackEntryDelegate;
    if (animationType == AnimationType.OnDispose)
      this.skeletonAnimation.AnimationState.Dispose -= trackEntryDelegate;
    if (animationType == AnimationType.OnEnd)
      this.skeletonAnimation.AnimationState.End -= trackEntryDelegate;
    if (animationType == AnimationType.OnInterrupt)
      this.skeletonAnimation.AnimationState.Interrupt -= trackEntryDelegate;
    if (animationType != AnimationType.OnStart)
      return;
    this.skeletonAnimation.AnimationState.Start -= trackEntryDelegate;
  }
}
