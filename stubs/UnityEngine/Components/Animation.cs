// Stand-in for UnityEngine.Animation (the legacy component): the stand-in has no clips, so Play finds none.
namespace UnityEngine
{
    public enum AnimationCullingType { AlwaysAnimate = 0, BasedOnRenderers = 1, BasedOnClipBounds = 2, BasedOnUserBounds = 3 }

    public sealed class Animation : Behaviour
    {
        public bool playAutomatically { get; set; } = true;
        public AnimationCullingType cullingType { get; set; }
        public bool isPlaying => false;
        public bool IsPlaying(string name) => false;
        // As in Unity, playing a clip that is not there does nothing and answers false.
        public bool Play() => false;
        public bool Play(string animation) => false;
        public void Stop() { }
        public void Stop(string name) { }
    }
}
