// Stand-in for UnityEngine.AudioClip and RuntimeAnimatorController: plain assets; a blank clip lasts 0 s.
namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        public int samples { get; internal set; }
        public int channels { get; internal set; } = 1;
        public int frequency { get; internal set; } = 44100;
        public float length => frequency > 0 ? (float)samples / frequency : 0f;
    }

    public class RuntimeAnimatorController : Object { }
}
