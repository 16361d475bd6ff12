// Stand-in of the Unity engine: Input (touches, keys, axes, tilt), fed by the host between frames.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None = 0, Escape = 27 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly List<Touch> current = new List<Touch>();
        static readonly HashSet<string> keysHeld = new HashSet<string>();
        static readonly HashSet<string> keysDown = new HashSet<string>();

        public static Vector3 acceleration { get; private set; }

        public static int touchCount { get { return current.Count; } }

        public static Touch[] touches { get { return current.ToArray(); } }

        public static Touch GetTouch(int index) { return current[index]; }

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key.ToString()); }

        public static bool GetKeyDown(string name) { return keysDown.Contains(name); }

        public static bool GetKey(string name) { return keysHeld.Contains(name); }

        // ---- the host's side ----

        /// <summary>A finger touches the screen at the given pixel position (phase Began for this frame).</summary>
        public static void BeginTouch(int fingerId, Vector2 position)
        {
            current.RemoveAll(t => t.fingerId == fingerId);
            current.Add(new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Began });
        }

        /// <summary>A finger already down moves to the given position (phase Moved for this frame).</summary>
        public static void MoveTouch(int fingerId, Vector2 position)
        {
            int i = current.FindIndex(t => t.fingerId == fingerId);
            if (i >= 0) current[i] = new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Moved };
        }

        /// <summary>A finger leaves the screen (phase Ended for this frame, then it is gone).</summary>
        public static void EndTouch(int fingerId)
        {
            int i = current.FindIndex(t => t.fingerId == fingerId);
            if (i < 0) return;
            var touch = current[i];
            touch.phase = TouchPhase.Ended;
            current[i] = touch;
        }

        /// <summary>A key goes down (GetKeyDown true for this frame) and stays held until released.</summary>
        public static void PressKey(KeyCode key)
        {
            keysHeld.Add(key.ToString());
            keysDown.Add(key.ToString());
        }

        public static void ReleaseKey(string name) { keysHeld.Remove(name); }

        /// <summary>The device's tilt, as its accelerometer would give it.</summary>
        public static void SetAcceleration(Vector3 value) { acceleration = value; }

        internal static void EndFrame()
        {
            keysDown.Clear();
            current.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < current.Count; i++)
            {
                var touch = current[i];
                touch.phase = TouchPhase.Stationary;
                current[i] = touch;
            }
        }

        internal static void Reset()
        {
            current.Clear();
            keysHeld.Clear();
            keysDown.Clear();
            acceleration = Vector3.zero;
        }
    }
}
