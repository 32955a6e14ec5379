// A plain stand-in of the Unity engine, not Unity itself: the members that the game's scripts call,
// and the least that the host (example/, tests/) needs to build a scene and run its frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : System.Attribute { }

    public class HideInInspector : System.Attribute { }

    public class GameObject
    {
        // The objects of the scene loaded now; the host clears it to start a new, empty scene.
        public static readonly List<GameObject> scene = new();

        readonly List<Component> components = new();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject()
        {
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // How the host runs Start and Update: calls the method of that name on each component that has one.
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToArray())
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, null);
        }

        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.activeSelf && o.tag == tag);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
        public Transform parent;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Animator : Behaviour { }

    public class Camera : Behaviour { }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();

        public static void SetInt(string key, int value) => ints[key] = value;
        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void DeleteAll() => ints.Clear();
        public static void DeleteKey(string key) => ints.Remove(key);
        public static void Save() { }
    }

    // Opens no browser and switches no scene: it keeps what it was asked for, and the host reads it.
    public static class Application
    {
        public static int? levelAsked;
        public static readonly List<string> openedURLs = new();

        public static void LoadLevel(int index) => levelAsked = index;
        public static void OpenURL(string url) => openedURLs.Add(url);
    }

    public static class Time
    {
        // Set by the host before each frame.
        public static float deltaTime;
    }

    public class WWW
    {
        public static string EscapeURL(string s) => System.Net.WebUtility.UrlEncode(s);
    }
}

namespace UnityEngine.SceneManagement { }

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
        public int fontSize;
    }
}
