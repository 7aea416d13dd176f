// Stand-in for UnityEngine.ParticleSystem: it emits no particles, but keeps Unity's clock of play, pause and stop.
// A system plays on awake by default; one that does not loop stops once its duration and its particles' lifetime pass.
using System;

namespace UnityEngine
{
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public struct MinMaxCurve
    {
        public MinMaxCurve(float constant) { this.constant = constantMin = constantMax = constant; }
        public float constant { get; set; }
        public float constantMin { get; set; }
        public float constantMax { get; set; }
        public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
    }

    public sealed class ParticleSystem : Component
    {
        [Serializable]
        public class MainModule
        {
            public float duration { get; set; } = 5f;
            public bool loop { get; set; } = true;
            public bool playOnAwake { get; set; } = true;
            public MinMaxCurve startDelay { get; set; }
            public MinMaxCurve startLifetime { get; set; } = 5f;
            public MinMaxCurve startSpeed { get; set; } = 5f;
            public MinMaxCurve startSize { get; set; } = 1f;
            public Color startColor { get; set; } = Color.white;
            public float simulationSpeed { get; set; } = 1f;
            public bool useUnscaledTime { get; set; }
        }

        [Serializable]
        public class EmissionModule
        {
            public bool enabled { get; set; } = true;
            public MinMaxCurve rateOverTime { get; set; } = 10f;
        }

        enum State { Awake, Playing, Paused, Stopped }

        public MainModule main { get; } = new MainModule();
        public EmissionModule emission { get; } = new EmissionModule();

        [NonSerialized] State m_State;
        [NonSerialized] float m_From = Time.time;   // clock time at which this play's time 0 was
        [NonSerialized] float m_Held;         // time while paused

        float Clock => main.useUnscaledTime ? Time.unscaledTime : Time.time;
        float Elapsed => (Clock - m_From) * main.simulationSpeed;
        float Span => main.startDelay.constantMax + main.duration + main.startLifetime.constantMax;

        State Current
        {
            get
            {
                if (m_State == State.Awake) m_State = main.playOnAwake ? State.Playing : State.Stopped;
                if (m_State == State.Playing && !main.loop && Elapsed >= Span) m_State = State.Stopped;
                return m_State;
            }
        }

        public bool isPlaying => Current == State.Playing;
        public bool isPaused => Current == State.Paused;
        public bool isStopped => Current == State.Stopped;
        public bool isEmitting => Current == State.Playing && emission.enabled && (main.loop || Elapsed < main.startDelay.constantMax + main.duration);
        public int particleCount => 0;
        public float time
        {
            get
            {
                State s = Current;
                float t = s == State.Paused ? m_Held : s == State.Playing ? Elapsed : 0f;
                return main.loop ? t % main.duration : Mathf.Min(t, main.duration);
            }
            set { m_Held = value; m_From = Clock - value / main.simulationSpeed; }
        }

        public void Play() => Play(true);
        public void Play(bool withChildren) => Each(withChildren, p => p.Resume());
        public void Pause() => Pause(true);
        public void Pause(bool withChildren) => Each(withChildren, p => { if (p.Current == State.Playing) { p.m_Held = p.Elapsed; p.m_State = State.Paused; } });
        public void Stop() => Stop(true);
        /// <summary>
        /// stopBehavior is ignored and the system stops at once; Unity does so for
        /// StopEmittingAndClear, and with StopEmitting waits for live particles to die, of which
        /// none exist here.
        /// </summary>
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting) =>
            Each(withChildren, p => p.m_State = State.Stopped);
        public void Clear(bool withChildren = true) { }
        public bool IsAlive(bool withChildren = true) => !isStopped;
        // Leaves the system paused at the given time.
        public void Simulate(float t, bool withChildren = true, bool restart = true) =>
            Each(withChildren, p => { float at = restart ? t : p.time + t; p.m_State = State.Paused; p.time = at; });

        void Resume()
        {
            State s = Current;
            if (s == State.Playing) return;
            m_From = Clock - (s == State.Paused ? m_Held / main.simulationSpeed : 0f);
            m_State = State.Playing;
        }

        void Each(bool withChildren, Action<ParticleSystem> act)
        {
            if (!withChildren) { act(this); return; }
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) act(p);
        }
    }
}
