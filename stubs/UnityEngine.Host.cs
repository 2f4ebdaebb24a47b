// UnityEngine stand-in (frame loop, input and GUI part): a plain stand-in of the Unity engine,
// which is not here and is not rebuilt. Engine is the host's side of it: a host makes the
// objects, feeds touches and keys, steps frames and reads what the scripts drew and did.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    /// <summary>
    /// Only three keys exist in this stub, unlike Unity's KeyCode, which names every key; the
    /// values 27 and 32 match Unity's.
    /// </summary>
    public enum KeyCode { None = 0, Space = 32, Escape = 27 }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        public int fingerId;
        public Touch(float x, float y, TouchPhase phase, int fingerId = 0) { position = new Vector2(x, y); this.phase = phase; this.fingerId = fingerId; }
    }

    public static class Input
    {
        internal static Touch[] current = new Touch[0];
        internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
        internal static bool mouseHeld, mouseUp;

        public static Touch[] touches => (Touch[])current.Clone();
        public static int touchCount => current.Length;
        public static Touch GetTouch(int index) => current[index];
        public static Vector3 mousePosition { get; internal set; }
        /// <summary>
        /// Only button 0 ever reports held or released here, and it follows the frame's first
        /// touch; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

        internal static string Name(KeyCode key) => key.ToString().ToLowerInvariant();
        public static bool GetKeyDown(KeyCode key) => GetKeyDown(Name(key));
        /// <summary>
        /// Any name is accepted here, and a name never pressed gives false; Unity throws an
        /// ArgumentException for a key name it does not know.
        /// </summary>
        public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
        public static bool GetKeyUp(KeyCode key) => GetKeyUp(Name(key));
        public static bool GetKeyUp(string name) => !held.Contains(name) && before.Contains(name);
    }

    public static class GUI
    {
        public static int depth;
        public static Color color = Color.white;
        public static Matrix4x4 matrix = Matrix4x4.identity;

        public static void DrawTexture(Rect position, Texture image)
        {
            if (image == null) { Debug.LogWarning("GUI.DrawTexture: texture is null"); return; }
            Engine.Drawn.Add(new Drawn(image, null, position, depth, matrix));
        }

        /// <summary>
        /// The style argument is ignored here and the text is only recorded, unlike Unity, which
        /// lays out and draws the text with the style's font, size and alignment.
        /// </summary>
        public static void Label(Rect position, string text, GUIStyle style) => Engine.Drawn.Add(new Drawn(null, text, position, depth, matrix));
    }

    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint) =>
            GUI.matrix = Matrix4x4.TRS2D(pivotPoint.x, pivotPoint.y, 0, 1, 1) * Matrix4x4.TRS2D(0, 0, 0, scale.x, scale.y) * Matrix4x4.TRS2D(-pivotPoint.x, -pivotPoint.y, 0, 1, 1) * GUI.matrix;

        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) =>
            GUI.matrix = Matrix4x4.TRS2D(pivotPoint.x, pivotPoint.y, angle, 1, 1) * Matrix4x4.TRS2D(-pivotPoint.x, -pivotPoint.y, 0, 1, 1) * GUI.matrix;
    }

    /// <summary>One texture or text a script drew in the last frame.</summary>
    public sealed class Drawn
    {
        public readonly Texture image;
        public readonly string text;
        public readonly Rect rect;
        public readonly int depth;
        public readonly Matrix4x4 matrix;
        public readonly Color color = GUI.color;
        public Drawn(Texture image, string text, Rect rect, int depth, Matrix4x4 matrix)
        {
            this.image = image; this.text = text; this.rect = rect; this.depth = depth; this.matrix = matrix;
        }
    }

    /// <summary>The host's side of the stand-in: the scene, the frame loop and what was recorded.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> Scene = new List<GameObject>();
        internal static readonly List<Component> Components = new List<Component>();
        internal static readonly List<(Object target, float time)> Timers = new List<(Object, float)>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly List<Touch> nextTouches = new List<Touch>();
        static readonly HashSet<string> nextHeld = new HashSet<string>(), pressed = new HashSet<string>();

        /// <summary>What the scripts drew in the last frame's OnGUI.</summary>
        public static readonly List<Drawn> Drawn = new List<Drawn>();
        /// <summary>Every clip played, by an AudioSource or PlayClipAtPoint.</summary>
        public static readonly List<AudioClip> Played = new List<AudioClip>();
        /// <summary>How many script errors were logged.</summary>
        public static int Errors { get; private set; }
        public static float FrameLength => Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 60;

        /// <summary>Empties the scene and every record, as a fresh start of the program.</summary>
        public static void Reset()
        {
            foreach (var g in Scene) g.destroyed = true;
            foreach (var c in Components) c.destroyed = true;
            Scene.Clear(); Components.Clear(); Timers.Clear(); started.Clear();
            nextTouches.Clear(); nextHeld.Clear(); pressed.Clear();
            Input.current = new Touch[0]; Input.held.Clear(); Input.before.Clear(); Input.mouseHeld = Input.mouseUp = false; Input.mousePosition = Vector3.zero;
            Drawn.Clear(); Played.Clear(); Errors = 0;
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1; Screen.width = 800; Screen.height = 480;
            GUI.depth = 0; GUI.color = Color.white; GUI.matrix = Matrix4x4.identity;
            Application.platform = RuntimePlatform.Android; Application.targetFrameRate = -1;
            Application.loadedLevelName = ""; Application.levelToLoad = null; Application.openedUrls.Clear(); Application.quitCalled = false;
        }

        /// <summary>Makes a GameObject with the given components, as a scene would hold it.</summary>
        public static GameObject Make(string name, params Type[] components)
        {
            var go = new GameObject(name);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        /// <summary>Makes a prefab: an asset out of the scene, that runs nothing until a script instantiates it.</summary>
        public static GameObject Prefab(string name, params Type[] components)
        {
            var go = new GameObject(name, true);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        /// <summary>Makes a part (a child with a Renderer) under a prefab or a scene object.</summary>
        public static GameObject Part(GameObject parent, string name)
        {
            var go = new GameObject(name, parent.asset);
            go.AddComponent(typeof(Renderer));
            go.transform.parent = parent.transform;
            return go;
        }

        /// <summary>A touch for the next frame (screen pixels, y from the bottom, as Unity gives them).</summary>
        public static void Touch(float x, float y, TouchPhase phase, int fingerId = 0) => nextTouches.Add(new Touch(x, y, phase, fingerId));

        /// <summary>Holds a key for the next frame only: down in it, up in the one after.</summary>
        public static void Press(string key) { nextHeld.Add(key); pressed.Add(key); }

        /// <summary>Runs frames: Start, Update, OnGUI, then what was destroyed goes, then a level load.</summary>
        public static void Step(int frames = 1)
        {
            for (int f = 0; f < frames; f++) Frame();
        }

        static void Frame()
        {
            Input.before = Input.held;
            Input.held = new HashSet<string>(nextHeld);
            nextHeld.ExceptWith(pressed); pressed.Clear();
            Input.current = nextTouches.ToArray();
            nextTouches.Clear();
            bool wasHeld = Input.mouseHeld;
            if (Input.current.Length > 0)
            {
                Input.mousePosition = Input.current[0].position;
                TouchPhase phase = Input.current[0].phase;
                Input.mouseHeld = phase != TouchPhase.Ended && phase != TouchPhase.Canceled;
                Input.mouseUp = !Input.mouseHeld;
            }
            else
            {
                Input.mouseHeld = false;
                Input.mouseUp = wasHeld;
            }

            var live = Running().ToList();
            foreach (var b in live.Where(b => !started.Contains(b)).ToList())
                if (b.enabled && !b.destroyed) { started.Add(b); Call(b, "Start", null); }
            foreach (var b in live)
                if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "Update", null);

            Drawn.Clear();
            // OnGUI runs once per frame in this stub, after every Update. Unity calls it at least
            // twice a frame (once for layout, once for repaint) and again for each input event, so
            // code that counts OnGUI calls behaves differently here.
            foreach (var b in Running().Where(b => started.Contains(b)).ToList())
            {
                GUI.depth = 0; GUI.color = Color.white; GUI.matrix = Matrix4x4.identity;
                Call(b, "OnGUI", null);
            }

            var due = new List<Object>();
            for (int i = Timers.Count - 1; i >= 0; i--)
            {
                var (target, time) = Timers[i];
                time -= Time.deltaTime;
                if (time <= 0) { due.Add(target); Timers.RemoveAt(i); }
                else Timers[i] = (target, time);
            }
            foreach (var o in due) Remove(o);

            // A level load here only removes the root objects not kept on load, at the end of the
            // frame, and makes none of the new level's objects, unlike Unity, which loads that
            // level's scene.
            if (Application.levelToLoad != null)
            {
                Application.levelToLoad = null;
                foreach (var g in Scene.Where(g => g.transform.parent == null && !g.transform.root.gameObject.keptOnLoad).ToList()) Remove(g);
            }
        }

        static IEnumerable<Behaviour> Running() =>
            Components.OfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy);

        internal static void Remove(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (var t in go.transform.SelfAndDescendants().Reverse().ToList())
                {
                    foreach (var b in t.gameObject.components.OfType<MonoBehaviour>()) Call(b, "OnDestroy", null);
                    foreach (var c in t.gameObject.components) { c.destroyed = true; Components.Remove(c); started.Remove(c); }
                    t.gameObject.destroyed = true;
                    Scene.Remove(t.gameObject);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (o is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour) Call(c, "OnDestroy", null);
                c.destroyed = true; Components.Remove(c); started.Remove(c);
                c.gameObject.components.Remove(c);
            }
        }

        internal static Component Awake(Component c)
        {
            if (c is MonoBehaviour) { Call(c, "Awake", null); Call(c, "Main", null); }
            return c;
        }

        /// <summary>Calls a message on a script, found by name whatever its access; an exception is logged, as Unity does.</summary>
        internal static bool Call(Component target, string name, object value)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out var found))
            {
                var list = new List<MethodInfo>();
                for (var t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(m => m.Name == name && m.GetParameters().Length <= 1));
                methods[key] = found = list.ToArray();
            }
            if (found.Length == 0) return false;
            var method = found.FirstOrDefault(m => m.GetParameters().Length == (value == null ? 0 : 1)) ?? found[0];
            try
            {
                method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                LogError($"{e.InnerException}");
            }
            return true;
        }

        internal static void LogError(string message)
        {
            Errors++;
            Console.Error.WriteLine(message);
        }

        /// <summary>Instantiate: copies a GameObject (or a component's GameObject) and its children.</summary>
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var rootGo = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>();
            var pairs = new List<(Component from, Component to)>();
            GameObject CopyTree(Transform from, Transform parent)
            {
                var go = new GameObject(from.gameObject.name) { tag = from.gameObject.tag, activeSelf = from.gameObject.activeSelf };
                map[from.gameObject] = go; map[from] = go.transform;
                pairs.Add((from, go.transform));
                foreach (var c in from.gameObject.components.Skip(1))
                {
                    var copy = go.Attach(c.GetType());
                    map[c] = copy; pairs.Add((c, copy));
                }
                if (parent != null) go.transform.parent = parent;
                foreach (var child in from.children.ToList()) CopyTree(child, go.transform);
                return go;
            }
            var clone = CopyTree(rootGo.transform, null);
            clone.name = rootGo.name + "(Clone)";
            object Map(object v) => v != null && map.TryGetValue(v, out var m) ? m : v;
            foreach (var (from, to) in pairs) to.CopyFrom(from, Map);
            if (position.HasValue) clone.transform.position = position.Value;
            if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            foreach (var (_, to) in pairs) if (to.gameObject.activeInHierarchy) Awake(to);
            return original is GameObject ? clone : (Object)map[original];
        }
    }
}
