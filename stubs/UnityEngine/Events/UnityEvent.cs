// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent (runtime listeners only, no persistent calls).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);

    [Serializable]
    public abstract class UnityEventBase
    {
        // Runtime listeners: Instantiate does not copy them (the field is not serialized), as in Unity.
        [NonSerialized] List<Delegate> m_Calls;
        List<Delegate> Calls => m_Calls ??= new List<Delegate>();

        protected void AddCall(Delegate call) { if (call != null) Calls.Add(call); }
        protected void RemoveCall(Delegate call) => Calls.RemoveAll(c => c.Equals(call));
        // A listener added or removed while the event runs takes effect from the next Invoke.
        protected void Each<T>(Action<T> call) where T : Delegate
        {
            foreach (Delegate d in Calls.ToArray()) call((T)d);
        }

        public void RemoveAllListeners() => Calls.Clear();
        /// <summary>
        /// Always 0 here, since this stub keeps no persistent calls and Invoke runs only runtime
        /// listeners; in Unity this counts the listeners set up in the Inspector, and Invoke runs
        /// those too.
        /// </summary>
        public int GetPersistentEventCount() => 0;
        /// <summary>
        /// Gives null for any index; Unity returns the method name of the persistent listener at
        /// that index.
        /// </summary>
        public string GetPersistentMethodName(int index) => null;
        public Object GetPersistentTarget(int index) => null;
        /// <summary>
        /// Does nothing here; Unity switches the persistent listener at that index between off,
        /// editor and runtime, or runtime only.
        /// </summary>
        public void SetPersistentListenerState(int index, UnityEventCallState state) { }
        public override string ToString() => base.ToString() + " " + GetType().FullName;
    }

    public enum UnityEventCallState { Off = 0, EditorAndRuntime = 1, RuntimeOnly = 2 }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => AddCall(call);
        public void RemoveListener(UnityAction call) => RemoveCall(call);
        public void Invoke() => Each<UnityAction>(c => c());
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => AddCall(call);
        public void RemoveListener(UnityAction<T0> call) => RemoveCall(call);
        public void Invoke(T0 arg0) => Each<UnityAction<T0>>(c => c(arg0));
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => AddCall(call);
        public void RemoveListener(UnityAction<T0, T1> call) => RemoveCall(call);
        public void Invoke(T0 arg0, T1 arg1) => Each<UnityAction<T0, T1>>(c => c(arg0, arg1));
    }

    [Serializable]
    public class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2> call) => AddCall(call);
        public void RemoveListener(UnityAction<T0, T1, T2> call) => RemoveCall(call);
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) => Each<UnityAction<T0, T1, T2>>(c => c(arg0, arg1, arg2));
    }

    [Serializable]
    public class UnityEvent<T0, T1, T2, T3> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2, T3> call) => AddCall(call);
        public void RemoveListener(UnityAction<T0, T1, T2, T3> call) => RemoveCall(call);
        public void Invoke(T0 arg0, T1 arg1, T2 arg2, T3 arg3) => Each<UnityAction<T0, T1, T2, T3>>(c => c(arg0, arg1, arg2, arg3));
    }
}
