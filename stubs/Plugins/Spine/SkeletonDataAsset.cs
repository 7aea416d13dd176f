// Stand-in for spine-unity's SkeletonDataAsset (Spine.Unity): the skeleton data that a prefab gives SkeletonAnimation and
// SkeletonGraphic; a placeholder that holds only its animations' names and lengths in seconds (no images).
using System.Collections.Generic;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
        public Dictionary<string, float> animations = new Dictionary<string, float>();
    }
}
