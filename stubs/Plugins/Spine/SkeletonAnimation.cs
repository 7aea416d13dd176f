// Stand-in for spine-unity's SkeletonAnimation (Spine.Unity): a component that plays its AnimationState on the player loop; nothing is drawn.
using System;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        [NonSerialized] public Spine.AnimationState state;
        public SkeletonDataAsset skeletonDataAsset;

        public Spine.AnimationState AnimationState => state ?? (state = new Spine.AnimationState());

        void Awake() => state = AnimationState;

        void Update() => AnimationState.Update(Time.deltaTime, skeletonDataAsset);
    }
}
