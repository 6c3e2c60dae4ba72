// Stand-in for the Unity engine: only the members the scripts call; PlayerPrefs keeps ints for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Behaviour
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour { }

    public class Sprite { }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour { }

    public class Text : Behaviour { }
}
