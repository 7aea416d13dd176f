// Stand-in for UnityEngine.Input: mouse, keys and touches as the host's part set them (InputHost) for the next frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    // Not a phone: the gyroscope can be switched on but stays at rest.
    public class Gyroscope
    {
        public bool enabled { get; set; }
        public Quaternion attitude => Quaternion.identity;
    }

    public static class Input
    {
        public static Vector3 mousePosition => InputHost.s_MousePosition;
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        public static bool GetKey(KeyCode key) => InputHost.s_Held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => InputHost.s_Down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => InputHost.s_Up.Contains(key);
        public static bool GetKey(string name) => GetKey(KeyByName(name));
        public static bool GetKeyDown(string name) => GetKeyDown(KeyByName(name));
        public static bool GetKeyUp(string name) => GetKeyUp(KeyByName(name));
        public static bool anyKey => InputHost.s_Held.Count > 0;
        public static bool anyKeyDown => InputHost.s_Down.Count > 0;
        /// <summary>
        /// Every axis reads 0 in this stub. Unity returns the configured axis value, and it throws
        /// for an axis name that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => 0f;

        public static int touchCount => InputHost.s_Touches.Length;
        public static Touch GetTouch(int index) => InputHost.s_Touches[index];
        public static Touch[] touches => (Touch[])InputHost.s_Touches.Clone();
        public static bool multiTouchEnabled { get; set; } = true;

        public static Vector3 acceleration => Vector3.zero;
        public static Gyroscope gyro { get; } = new Gyroscope();

        // The engine's key names: "a", "1", "space", "up", "left shift", "mouse 0"...
        static KeyCode KeyByName(string name)
        {
            string n = name.ToLowerInvariant();
            if (n.Length == 1 && n[0] >= 'a' && n[0] <= 'z') return KeyCode.A + (n[0] - 'a');
            if (n.Length == 1 && n[0] >= '0' && n[0] <= '9') return KeyCode.Alpha0 + (n[0] - '0');
            if (n.StartsWith("mouse ") && int.TryParse(n.Substring(6), out int b)) return KeyCode.Mouse0 + b;
            // Names not listed here, such as "f1" or "[1]", throw the ArgumentException below,
            // even though Unity accepts them.
            switch (n)
            {
                case "space": return KeyCode.Space;
                case "escape": return KeyCode.Escape;
                case "return": case "enter": return KeyCode.Return;
                case "backspace": return KeyCode.Backspace;
                case "tab": return KeyCode.Tab;
                case "delete": return KeyCode.Delete;
                case "up": return KeyCode.UpArrow;
                case "down": return KeyCode.DownArrow;
                case "left": return KeyCode.LeftArrow;
                case "right": return KeyCode.RightArrow;
                case "left shift": return KeyCode.LeftShift;
                case "right shift": return KeyCode.RightShift;
                case "left ctrl": return KeyCode.LeftControl;
                case "right ctrl": return KeyCode.RightControl;
                case "left alt": return KeyCode.LeftAlt;
                case "right alt": return KeyCode.RightAlt;
            }
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }
    }

    /// <summary>The host's part of input: what it sets shows from the next frame on; a press or release
    /// shows as Down/Up for exactly that one frame.</summary>
    public static class InputHost
    {
        internal static Vector3 s_MousePosition;
        internal static HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>();
        internal static Touch[] s_Touches = new Touch[0];
        static readonly HashSet<KeyCode> s_Pending = new HashSet<KeyCode>();
        static Vector3 s_PendingMouse;
        static Touch[] s_PendingTouches = new Touch[0];

        static InputHost() { EngineHost.FrameStarting += NextFrame; }

        public static void SetMouseButton(int button, bool pressed) => SetKey(KeyCode.Mouse0 + button, pressed);
        public static void SetMousePosition(Vector3 position) => s_PendingMouse = position;
        public static void SetTouches(params Touch[] touches) => s_PendingTouches = (Touch[])touches.Clone();

        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed) s_Pending.Add(key);
            else s_Pending.Remove(key);
        }

        static void NextFrame()
        {
            s_Down = new HashSet<KeyCode>(s_Pending);
            s_Down.ExceptWith(s_Held);
            s_Up = new HashSet<KeyCode>(s_Held);
            s_Up.ExceptWith(s_Pending);
            s_Held = new HashSet<KeyCode>(s_Pending);
            s_MousePosition = s_PendingMouse;
            s_Touches = s_PendingTouches;
        }

        /// <summary>Releases everything at once, without Up events (a fresh start).</summary>
        internal static void Reset()
        {
            s_Pending.Clear();
            s_PendingMouse = Vector3.zero;
            s_PendingTouches = new Touch[0];
            NextFrame();
            s_Up.Clear();
        }
    }
}
