// UnityEngine stand-in: a plain stand-in of the Unity engine, which is not here and is not
// rebuilt. It holds the scene, runs the scripts' messages frame by frame as Unity does, copies
// objects on Instantiate, and records what the scripts draw, play, load and open, so that a host
// (the example or a test) can play the engine's part. No renderer, no physics, no sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }

        static bool IsNull(Object o) => o is null || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => o is Object other ? this == other : o is null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);

        public static void Destroy(Object obj) => Destroy(obj, 0);
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            Engine.Timers.Add((obj, t));
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = Engine.Scene.Where(g => g.activeInHierarchy)
                .SelectMany(g => type.IsInstanceOfType(g) ? new Object[] { g } : g.components.Where(type.IsInstanceOfType).Cast<Object>())
                .ToArray();
            var result = Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return (Object[])result;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        internal bool asset;
        public string tag = "Untagged";
        public bool activeSelf = true;

        public GameObject(string name) : this(name, false) { }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            if (!asset) Engine.Scene.Add(this);
            AddComponent(typeof(Transform));
        }

        public GameObject gameObject => this;
        public Transform transform => (Transform)components[0];
        public Renderer renderer => GetComponent<Renderer>();
        public Camera camera => GetComponent<Camera>();
        public AudioSource audio => GetComponent<AudioSource>();
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public Component AddComponent(Type type) => asset ? Attach(type) : Engine.Awake(Attach(type));
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        internal Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (!asset) Engine.Components.Add(c);
            return c;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component[] GetComponentsInChildren(Type type) =>
            transform.SelfAndDescendants().SelectMany(t => t.gameObject.components).Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray();

        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var b in components.OfType<MonoBehaviour>().ToList())
                received |= Engine.Call(b, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Engine.LogError($"SendMessage {methodName} has no receiver!");
        }

        /// <summary>
        /// Matches the whole name only. Unity's GameObject.Find also accepts a path with slashes,
        /// which this stub compares as a plain name.
        /// </summary>
        public static GameObject Find(string name) => Engine.Scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// A tag that is not defined gives an empty array here, while Unity throws for a tag not
        /// defined in the project.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Scene.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => gameObject.SendMessage(methodName, value, options);

        /// <summary>Instantiate: copies what Unity serializes of this component from the original.</summary>
        internal virtual void CopyFrom(Component original, Func<object, object> map)
        {
            // The walk stops below MonoBehaviour, so Behaviour's enabled is never copied. A clone
            // of a disabled script therefore starts enabled, unlike Unity's Instantiate, which
            // keeps it disabled.
            for (var t = GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic || f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
                    object value = f.GetValue(original);
                    if (value is Array array)
                    {
                        var copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                        for (int i = 0; i < array.Length; i++) copy.SetValue(map(array.GetValue(i)), i);
                        value = copy;
                    }
                    f.SetValue(this, map(value));
                }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        Quaternion rotationLocal = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Quaternion localRotation
        {
            get => rotationLocal;
            set
            {
                // as Unity, an all-zero quaternion is no rotation: logged as an error, identity kept
                if (Quaternion.Dot(value, value) == 0) Engine.LogError("Quaternion To Matrix conversion failed because input Quaternion is invalid {0, 0, 0, 0}");
                rotationLocal = value.Normalized();
            }
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position; Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p; rotation = r;
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;
        internal IEnumerable<Transform> SelfAndDescendants() => new[] { this }.Concat(children.ToList().SelectMany(c => c.SelfAndDescendants()));

        Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? rotationLocal : parentTransform.rotation * rotationLocal;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = lossyScale, local = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = rotationLocal * Quaternion.Euler(xAngle, yAngle, zAngle);
        public void Translate(Vector3 translation) => position += rotation * translation;
        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position, Vector3.up);

        internal override void CopyFrom(Component original, Func<object, object> map)
        {
            var t = (Transform)original;
            localPosition = t.localPosition; rotationLocal = t.rotationLocal; localScale = t.localScale;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        /// <summary>
        /// A plain field, so reading it makes no copy. Unity's renderer.material instead makes a
        /// per-renderer copy of the shared material the first time it is read.
        /// </summary>
        public Material material = new Material(Shader.Find("Diffuse"));

        internal override void CopyFrom(Component original, Func<object, object> map)
        {
            var r = (Renderer)original;
            enabled = r.enabled;
            material = r.material == null ? null : new Material(r.material);
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>Perspective projection from this camera's transform: x and y in [0, 1] on screen, z the distance in front.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = (float)Math.Tan(fieldOfView * Math.PI / 360) * p.z * 2;
            float w = h * Screen.width / Screen.height;
            return new Vector3(0.5f + p.x / w, 0.5f + p.y / h, p.z);
        }

        internal override void CopyFrom(Component original, Func<object, object> map) => fieldOfView = ((Camera)original).fieldOfView;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = clip != null; Engine.Played.Add(clip); }
        public void Stop() => isPlaying = false;

        /// <summary>
        /// Only records the clip. Unity creates a temporary object with an AudioSource at the given
        /// position.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Played.Add(clip);

        internal override void CopyFrom(Component original, Func<object, object> map)
        {
            var a = (AudioSource)original;
            clip = a.clip; volume = a.volume; enabled = a.enabled;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) => gameObject = other;
    }

    public class Texture : Object { }
    public class Texture2D : Texture
    {
        public Texture2D(string name) => this.name = name;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class Shader : Object
    {
        /// <summary>
        /// Never null: any name gives a new shader. Unity returns null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material : Object
    {
        public Shader shader;
        public int renderQueue;
        public Vector2 mainTextureOffset;
        public Material(Shader shader) => this.shader = shader;
        public Material(Material source)
        {
            name = source.name; shader = source.shader; renderQueue = source.renderQueue; mainTextureOffset = source.mainTextureOffset;
        }
        /// <summary>
        /// Empty body: the colour is not stored, unlike Unity's Material.SetColor.
        /// </summary>
        public void SetColor(string propertyName, Color color) { }
    }

    public class GUIStyle { }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>The length of one frame, scaled by timeScale.</summary>
        public static float deltaTime => Engine.FrameLength * timeScale;
    }

    public static class Screen
    {
        /// <summary>
        /// Writable fields with a fixed 800 by 480 size. In Unity these are read-only properties
        /// that give the real screen size.
        /// </summary>
        public static int width = 800;
        public static int height = 480;
    }

    public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }

    public static class Application
    {
        /// <summary>
        /// A writable field fixed to Android. Unity reports the platform the player actually runs
        /// on.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static int targetFrameRate = -1;
        public static string loadedLevelName = "";
        public static readonly List<string> openedUrls = new List<string>();
        public static bool quitCalled;
        internal static string levelToLoad;

        /// <summary>
        /// Sets loadedLevelName at once and loads nothing itself. Unity loads the level and changes
        /// the name only once the load has happened.
        /// </summary>
        public static void LoadLevel(string name) { loadedLevelName = name; levelToLoad = name; }
        /// <summary>
        /// OpenURL only records the address and Quit only sets a flag. Neither one opens a browser
        /// or ends the program as Unity does.
        /// </summary>
        public static void OpenURL(string url) => openedUrls.Add(url);
        public static void Quit() => quitCalled = true;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory only, so values last just for the run of the program, while Unity's
        /// PlayerPrefs are saved to disk.
        /// </summary>
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public static string GetString(string key) => values.TryGetValue(key, out var v) ? v : "";
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Resources
    {
        /// <summary>Loads the blank placeholder shipped under a Resources folder beside the program; null when there is none.</summary>
        public static Object Load(string path)
        {
            string dir = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!System.IO.Directory.Exists(dir)) return null;
            string file = System.IO.Directory.GetFiles(dir, path + ".*").FirstOrDefault();
            if (file == null) return null;
            return file.EndsWith(".png") ? new Texture2D(path) : new AudioClip(path);
        }
    }
}
