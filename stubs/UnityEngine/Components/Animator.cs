// Stand-in for UnityEngine.Animator and AnimatorStateInfo: keeps its parameters and the state last played;
// there are no clips, so nothing moves.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal int m_Hash;
        internal string m_Name;
        internal float m_NormalizedTime;
        internal float m_Speed;

        public int shortNameHash => m_Hash;
        public int fullPathHash => m_Hash;
        public int tagHash => 0;
        public float normalizedTime => m_NormalizedTime;
        public float length => 0f;
        public float speed => m_Speed;
        public bool loop => false;
        public bool IsName(string name) => m_Hash != 0 && (Animator.StringToHash(name) == m_Hash || m_Name != null && name == "Base Layer." + m_Name);
        public bool IsTag(string tag) => false;
    }

    public class Animator : Behaviour
    {
        [System.NonSerialized] Dictionary<int, object> m_Params;
        [System.NonSerialized] int m_State;
        [System.NonSerialized] string m_StateName;
        [System.NonSerialized] float m_NormalizedTime;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public bool isInitialized => runtimeAnimatorController != null;

        // A stable hash of a name (a state or a parameter), as Animator.StringToHash gives.
        public static int StringToHash(string name)
        {
            int h = 0;
            // These ids differ from Unity's, which uses another hash, so an id copied from Unity
            // will not match a name here.
            foreach (char c in name) h = unchecked(h * 31 + c);
            return h;
        }

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            Play(StringToHash(stateName), layer, normalizedTime);
            m_StateName = stateName;
        }
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            m_State = stateNameHash;
            m_StateName = null;
            m_NormalizedTime = float.IsInfinity(normalizedTime) ? 0f : normalizedTime;
        }
        /// <summary>
        /// A crossfade here jumps straight to the state and ignores its duration, so IsInTransition
        /// stays false, whereas Unity stays in transition over that duration.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Play(stateName, layer, normalizedTimeOffset);
        public void CrossFade(int stateHashName, float normalizedTransitionDuration, int layer = -1, float normalizedTimeOffset = float.NegativeInfinity) => Play(stateHashName, layer, normalizedTimeOffset);
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) => Play(stateName, layer, 0f);
        public void CrossFadeInFixedTime(int stateHashName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) => Play(stateHashName, layer, 0f);

        /// <summary>
        /// The layer is ignored and normalized time never advances, as Update does nothing, while
        /// Unity moves it on as the animator plays.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) =>
            new AnimatorStateInfo { m_Hash = m_State, m_Name = m_StateName, m_NormalizedTime = m_NormalizedTime, m_Speed = speed };
        public bool IsInTransition(int layerIndex) => false;
        public void Update(float deltaTime) { }

        T Get<T>(int id) => m_Params != null && m_Params.TryGetValue(id, out object v) && v is T t ? t : default(T);
        void Set(int id, object value) => (m_Params ??= new Dictionary<int, object>())[id] = value;

        public void SetBool(string name, bool value) => Set(StringToHash(name), value);
        public void SetBool(int id, bool value) => Set(id, value);
        public bool GetBool(string name) => Get<bool>(StringToHash(name));
        public bool GetBool(int id) => Get<bool>(id);
        public void SetInteger(string name, int value) => Set(StringToHash(name), value);
        public void SetInteger(int id, int value) => Set(id, value);
        public int GetInteger(string name) => Get<int>(StringToHash(name));
        public int GetInteger(int id) => Get<int>(id);
        public void SetFloat(string name, float value) => Set(StringToHash(name), value);
        public void SetFloat(int id, float value) => Set(id, value);
        public float GetFloat(string name) => Get<float>(StringToHash(name));
        public float GetFloat(int id) => Get<float>(id);
        // A trigger is a bool that stays set until something consumes or resets it.
        public void SetTrigger(string name) => Set(StringToHash(name), true);
        public void SetTrigger(int id) => Set(id, true);
        public void ResetTrigger(string name) => Set(StringToHash(name), false);
        public void ResetTrigger(int id) => Set(id, false);
    }
}
