// A plain stand-in for the Unity engine, which can't run here: only the members that the game's
// scripts and the example host call. The host registers the scenes, runs the frames and reads the render.
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Removes the object and its children at once, unlike Unity, which waits until the end of
        /// the frame; a component passed here fails the cast, where Unity would remove only that
        /// component.
        /// </summary>
        public static void Destroy(Object obj) => ((GameObject)obj).Leave();

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        internal readonly List<Component> components = new();
        internal bool kept;
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;
        internal bool active => activeSelf && (transform.parent == null || transform.parent.gameObject.active);
        IEnumerable<GameObject> children => scene.Where(g => g.transform.parent == transform).ToList();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        /// <summary>Finds an active object of the scene by its name.</summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.active && g.name == name);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour && active) behaviour.Call("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() where T : Component =>
            !active ? null : GetComponent<T>() ?? children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        /// <summary>Calls the method of that name on each MonoBehaviour of the object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A missing method is ignored silently here, while Unity's SendMessage logs an error
            // by default when no receiver is found.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) behaviour.Call(methodName, value);
        }

        internal void Leave()
        {
            foreach (var child in children) child.Leave();
            scene.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
        internal virtual void Frame() { }
    }

    public class MonoBehaviour : Component
    {
        bool started;

        internal override void Frame()
        {
            if (!started)
            {
                started = true;
                Call("Start");
            }
            Call("Update");
        }

        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Transform : Component
    {
        Vector3 localPosition;
        Transform parentTransform;

        public Vector3 position
        {
            // Only offsets are added here; Unity also applies the parent's rotation and scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        /// <summary>A new parent keeps the child where it is, and from then on carries it along.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var place = position;
                parentTransform = value;
                position = place;
            }
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public Vector2 normalized
        {
            get
            {
                float length = MathF.Sqrt(x * x + y * y);
                return length > 1e-5f ? new Vector2(x / length, y / length) : new Vector2(0, 0);
            }
        }
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    public static class Input
    {
        /// <summary>The value of each axis, as the host holds it.</summary>
        public static readonly Dictionary<string, float> axes = new();
        public static Vector3 mousePosition;
        /// <summary>
        /// An axis that has not been set reads as 0 here, while Unity throws for an axis that is
        /// not set up.
        /// </summary>
        public static float GetAxisRaw(string axisName) => axes.GetValueOrDefault(axisName);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Mathf
    {
        public static float Floor(float f) => MathF.Floor(f);
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed here, while Unity reports the real window size.
        /// </summary>
        public static int width = 800, height = 600;
    }

    [AttributeUsage(AttributeTargets.All)]
    public class SerializeField : Attribute { }

    public class SpriteRenderer : Component
    {
        public bool flipX;
        public Color color = new Color(1f, 1f, 1f);
    }

    /// <summary>
    /// Nothing detects overlaps here, unlike Unity's physics; trigger messages come only from the
    /// host's touch command.
    /// </summary>
    public class Collider2D : Component { }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        /// <summary>
        /// Only the velocity moves the body here, with no gravity, mass or collisions as in Unity.
        /// </summary>
        internal override void Frame() => transform.position += new Vector3(velocity.x * Time.deltaTime, velocity.y * Time.deltaTime, 0f);
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;
        /// <summary>
        /// Returns the first active camera of any tag, while Unity takes the camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main => GameObject.scene.Where(g => g.active).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>Orthographic: the screen's height spans twice orthographicSize, centred on the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2f * orthographicSize / Screen.height;
            var centre = transform.position;
            return new Vector3(centre.x + (position.x - Screen.width / 2f) * unit, centre.y + (position.y - Screen.height / 2f) * unit, centre.z + position.z);
        }
    }

    /// <summary>The engine's loop and renderer, as the host drives them.</summary>
    public static class Engine
    {
        /// <summary>Runs one frame: Start once, then Update, on every behaviour of every active object.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            foreach (var obj in GameObject.scene.ToList())
                foreach (var component in obj.components.ToList())
                    if (GameObject.scene.Contains(obj) && obj.active) component.Frame();
        }

        /// <summary>One line for each active object that shows a text or a sprite.</summary>
        public static string Render()
        {
            var render = new StringBuilder();
            foreach (var obj in GameObject.scene.Where(g => g.active))
            {
                var text = obj.GetComponent<Text>();
                var sprite = obj.GetComponent<SpriteRenderer>();
                if (text == null && sprite == null) continue;
                render.Append(obj.name + " " + obj.transform.position);
                if (obj.transform.parent != null) render.Append(" in " + obj.transform.parent.gameObject.name);
                if (text != null) render.Append($" text \"{text.text}\" {text.color}");
                if (sprite != null) render.Append($" sprite {sprite.color}" + (sprite.flipX ? " flipX" : ""));
                render.AppendLine();
            }
            return render.ToString();
        }
    }
}
