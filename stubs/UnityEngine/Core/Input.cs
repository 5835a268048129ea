// Stand-in for UnityEngine (headless): Input fed by the host's stdin commands (key, swipe).
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine
{
    /// <summary>
    /// Declares only part of Unity's KeyCode members, so a key command naming any other key prints
    /// unknown key.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2
    }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public partial struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public TouchPhase phase { get; set; }
    }

    public partial class Input
    {
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>(), s_Held = new HashSet<KeyCode>(), s_Up = new HashSet<KeyCode>(), s_Queued = new HashSet<KeyCode>(), s_Last = new HashSet<KeyCode>();
        static readonly Queue<Touch> s_TouchQueue = new Queue<Touch>();
        static Touch[] s_Touches = new Touch[0];
        static Vector3 s_Mouse;
        internal static void ResetAll() { s_Down.Clear(); s_Held.Clear(); s_Up.Clear(); s_Queued.Clear(); s_Last.Clear(); s_TouchQueue.Clear(); s_Touches = new Touch[0]; s_Mouse = Vector3.zero; }
        internal static void QueueKey(KeyCode k) => s_Queued.Add(k);
        internal static void QueueSwipe(string dir)
        {
            Vector2 c = new Vector2(Host.ScreenWidth / 2f, Host.ScreenHeight / 2f);
            Vector2 d = dir switch { "left" => Vector2.left, "right" => Vector2.right, "up" => Vector2.up, "down" => Vector2.down, _ => Vector2.zero };
            if (d == Vector2.zero) { Console.WriteLine("swipe left|right|up|down"); return; }
            const int steps = 4; float len = Host.ScreenWidth * 0.4f;
            Vector2 prev = c - d * (len / 2f);
            s_TouchQueue.Enqueue(new Touch { position = prev, rawPosition = prev, phase = TouchPhase.Began, deltaTime = Time.FrameTime });
            for (int i = 1; i <= steps; i++)
            {
                Vector2 p = c - d * (len / 2f) + d * (len * i / steps);
                s_TouchQueue.Enqueue(new Touch { position = p, rawPosition = c - d * (len / 2f), deltaPosition = p - prev, phase = i == steps ? TouchPhase.Ended : TouchPhase.Moved, deltaTime = Time.FrameTime });
                prev = p;
            }
        }
        internal static void BeginFrame()
        {
            s_Up.Clear(); s_Down.Clear();
            s_Up.UnionWith(s_Last); s_Held.ExceptWith(s_Last); s_Last.Clear();
            // A queued key reads as pressed and held for one frame and as released the next, so it
            // cannot stay held the way a real key can.
            s_Down.UnionWith(s_Queued); s_Held.UnionWith(s_Queued); s_Last.UnionWith(s_Queued); s_Queued.Clear();
            if (s_TouchQueue.Count > 0)
            {
                var t = s_TouchQueue.Dequeue();
                s_Touches = new[] { t }; s_Mouse = new Vector3(t.position.x, t.position.y, 0f);
                if (t.phase == TouchPhase.Began) { s_Down.Add(KeyCode.Mouse0); s_Held.Add(KeyCode.Mouse0); }
                if (t.phase == TouchPhase.Ended) { s_Held.Remove(KeyCode.Mouse0); s_Up.Add(KeyCode.Mouse0); }
            }
            else s_Touches = new Touch[0];
        }
        public static bool GetKeyDown(KeyCode key) => s_Down.Contains(key);
        public static bool GetMouseButtonDown(int button) => s_Down.Contains(KeyCode.Mouse0 + button);
        public static bool GetMouseButton(int button) => s_Held.Contains(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => s_Up.Contains(KeyCode.Mouse0 + button);
        public static Vector3 mousePosition => s_Mouse;
    }
}
