// Stand-in for UnityEngine.AudioSource and AudioListener: no sound comes out, but a source keeps Unity's clock:
// it plays from Play (or after PlayDelayed's delay) until Stop, or until its clip's length has passed on the game
// clock (a blank clip lasts 0 s, so it ends at the next frame); a looping source plays until stopped.
namespace UnityEngine
{
    public sealed class AudioSource : Behaviour
    {
        [System.NonSerialized] bool m_Playing;
        [System.NonSerialized] bool m_Paused;
        [System.NonSerialized] float m_From;   // game time at which the clip's start plays
        [System.NonSerialized] int m_Frame;    // frame of Play
        [System.NonSerialized] float m_Held;   // position while paused
        [System.NonSerialized] float m_ShotEnd = -1f;
        [System.NonSerialized] int m_ShotFrame = -1;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float spatialBlend { get; set; }
        public float panStereo { get; set; }
        public int priority { get; set; } = 128;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public bool ignoreListenerPause { get; set; }

        float Position => (Time.time - m_From) * Mathf.Abs(pitch);

        public bool isPlaying
        {
            get
            {
                if (m_Playing && !m_Paused && !loop && Time.frameCount > m_Frame && (clip == null || Position >= clip.length)) m_Playing = false;
                return m_Playing && !m_Paused || Time.frameCount == m_ShotFrame || Time.time < m_ShotEnd;
            }
        }

        public float time
        {
            get
            {
                if (!isPlaying && !m_Paused || clip == null) return 0f;
                float p = m_Paused ? m_Held : Mathf.Max(0f, Position);
                return loop && clip.length > 0f ? p % clip.length : Mathf.Min(p, clip.length);
            }
            set { m_Held = value; m_From = Time.time - value / Mathf.Max(Mathf.Abs(pitch), 0.0001f); }
        }

        public void Play() => PlayDelayed(0f);
        public void PlayDelayed(float delay)
        {
            if (clip == null) return;
            m_Playing = true;
            m_Paused = false;
            m_Frame = Time.frameCount;
            m_From = Time.time + delay;
        }
        // A one-shot plays beside the source's own clip, over its own length.
        public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1f);
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null) return;
            m_ShotFrame = Time.frameCount;
            m_ShotEnd = Mathf.Max(m_ShotEnd, Time.time + clip.length / Mathf.Max(Mathf.Abs(pitch), 0.0001f));
        }
        public void Stop() { m_Playing = m_Paused = false; m_ShotEnd = m_ShotFrame = -1; }
        public void Pause()
        {
            if (!isPlaying) return;
            m_Held = Position;
            m_Paused = true;
        }
        public void UnPause()
        {
            if (!m_Paused) return;
            m_Paused = false;
            time = m_Held;
        }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
