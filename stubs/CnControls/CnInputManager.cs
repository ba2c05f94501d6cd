// Stand-in for the CnControls touch-input plugin. Each on-screen control is an object named after
// the input it gives (the joystick axes Horizontal, Vertical, MouseX, MouseY; the buttons Fire and
// Jump); it gives input only while it is active in the loaded scene.
using System.Collections.Generic;
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly Dictionary<string, int> downFrame = new Dictionary<string, int>(), upFrame = new Dictionary<string, int>();

        /// <summary>Holds an axis at value until it is set again.</summary>
        public static void SetAxis(string name, float value) => axes[name] = value;

        /// <summary>A press or release is seen in the next frame only.</summary>
        public static void Press(string name) => downFrame[name] = Time.frameCount + 1;
        public static void Release(string name) => upFrame[name] = Time.frameCount + 1;

        public static float GetAxisRaw(string name) => Shown(name) && axes.TryGetValue(name, out float v) ? v : 0;
        public static bool GetButtonDown(string name) => Shown(name) && downFrame.TryGetValue(name, out int f) && f == Time.frameCount;
        public static bool GetButtonUp(string name) => Shown(name) && upFrame.TryGetValue(name, out int f) && f == Time.frameCount;

        static bool Shown(string name) => GameObject.Find(name) != null;

        internal static void Reset()
        {
            axes.Clear();
            downFrame.Clear();
            upFrame.Clear();
        }
    }
}
