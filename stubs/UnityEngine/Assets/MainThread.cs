// Work that a background load hands back to the stand-in player loop: run on the main thread at the next frame's start.
using System;
using System.Collections.Concurrent;

namespace UnityEngine
{
    internal static class MainThread
    {
        static readonly ConcurrentQueue<Action> s_Queue = new ConcurrentQueue<Action>();

        static MainThread() { EngineHost.FrameStarting += Run; }

        internal static void Post(Action action) => s_Queue.Enqueue(action);

        static void Run()
        {
            for (int n = s_Queue.Count; n > 0 && s_Queue.TryDequeue(out Action a); n--)
            {
                try { a(); }
                catch (Exception e) { Debug.LogException(e); }
            }
        }
    }
}
