// A plain stand-in for the Unity engine's UI, its events and its scene loading: only the members
// that the game's scripts and the example host call.
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls;
        public void AddListener(Action call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }

    public class UnityEvent<T>
    {
        Action<T> calls;
        public void AddListener(Action<T> call) => calls += call;
        public void Invoke(T arg) => calls?.Invoke(arg);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color = new Color(0.196f, 0.196f, 0.196f);
    }

    public class Button : Component
    {
        public readonly UnityEvent onClick = new();
    }

    public class Slider : Component
    {
        float current;
        public readonly UnityEvent<float> onValueChanged = new();

        /// <summary>A new value, as when the player drags the handle, calls onValueChanged.</summary>
        public float value
        {
            get => current;
            set
            {
                if (current == value) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The host's builder for each scene, by name.</summary>
        public static readonly Dictionary<string, Action> builders = new();

        /// <summary>Every object not kept by DontDestroyOnLoad leaves, then the named scene is built.</summary>
        public static void LoadScene(string sceneName)
        {
            GameObject.scene.RemoveAll(g => !g.kept);
            builders[sceneName]();
        }
    }
}
