// Stand-in for the Desktopia overlay library: the host hands Inputs.Press each frame's keys.
using System;
using System.Linq;
using UnityEngine;

namespace Desktopia
{
    public static class Inputs
    {
        static KeyCode[] held = [], heldBefore = [];
        static Action<KeyCode> onKeyDown;
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyUp(KeyCode key) => heldBefore.Contains(key) && !GetKey(key);
        public static void AddOnKeyDown(KeyCode key, Action action) => onKeyDown += down => { if (down == key) action(); };
        public static void Press(KeyCode[] keys)
        {
            (heldBefore, held) = (held, keys);
            foreach (var key in held.Except(heldBefore)) onKeyDown?.Invoke(key);
        }
    }

    public static class Cursor { public static Vector3 Position => Input.mousePosition; }

    public static class Colliders
    {
        static float worldUnitsPerPixel;
        public static void RecalculateScreenToWorld() => worldUnitsPerPixel = 2 * Camera.main.orthographicSize / Windows.Main.Size.Y;
        public static Vector3 ScreenToWorldPosition(Vector3 pixel) => Camera.main.transform.position + (pixel - Windows.Main.Size / 2) * worldUnitsPerPixel;
    }
}

namespace Desktopia.Windows
{
    public static class Main
    {
        public static Vector3 Size;
        public static void SetSize(int width, int height) => Size = new(width, height, 0);
    }
}
