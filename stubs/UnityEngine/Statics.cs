// Unity 引擎的替身（stand-in）：Time、Input、KeyCode、PlayerPrefs、Screen、SleepTimeout。
// 由 PlayerLoop 设置；PlayerPrefs 只存在内存里。
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        //按 timeScale 缩放的时间
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode
    {
        Space
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        internal static bool mouseUp;
        internal static bool spaceDown;

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && mouseUp;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == KeyCode.Space && spaceDown;
        }
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
