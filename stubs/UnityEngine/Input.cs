// A stand-in for the Unity engine, which is not rebuilt here: input that the host sets, read by the scripts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Space }

    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

        public static Vector3 mousePosition;

        // Host side: hold or let go a button ("Fire1") or a key.
        public static void SetButton(string button, bool isHeld)
        {
            if (isHeld) held.Add(button); else held.Remove(button);
        }

        public static void SetKey(KeyCode key, bool isHeld) => SetButton(key.ToString(), isHeld);

        // Down and up are true only in the frame in which the button changed.
        internal static void NextFrame()
        {
            down = held.Except(before).ToHashSet();
            up = before.Except(held).ToHashSet();
            before = held.ToHashSet();
        }

        internal static void Reset()
        {
            held.Clear(); before.Clear(); down.Clear(); up.Clear();
            mousePosition = default;
        }

        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => up.Contains(buttonName);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
    }

    public class Camera
    {
        public static Camera main = new Camera();

        // The pointer is given in world units: a screen point is the same world point.
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}
