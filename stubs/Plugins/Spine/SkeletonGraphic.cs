// Stand-in for spine-unity's SkeletonGraphic (Spine.Unity): a UI graphic with a material that plays its AnimationState on the player loop; nothing is drawn.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic
    {
        [NonSerialized] Spine.AnimationState state;
        public SkeletonDataAsset skeletonDataAsset;

        public Spine.AnimationState AnimationState => state ?? (state = new Spine.AnimationState());

        void Update() => AnimationState.Update(Time.deltaTime, skeletonDataAsset);
    }
}
