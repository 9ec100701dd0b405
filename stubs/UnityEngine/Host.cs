// Stand-in for the Unity engine: the player loop that the host (the example, the tests) drives:
// scenes and prefabs built by registered builders, frames of game time, taps, messages, pause and quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        internal class Invocation { public MonoBehaviour owner; public string method; public float due, rate; }

        internal static int building;
        internal static readonly List<(Object obj, float due)> destroyQueue = new List<(Object, float)>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static string pendingScene;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();

        public const float FrameTime = 1f / 30f;
        /// <summary>Every Android activity call made, as printed: "showAd(1, 11)".</summary>
        public static readonly List<string> AndroidCalls = new List<string>();
        /// <summary>Every Debug line and every exception a script threw.</summary>
        public static readonly List<string> Logs = new List<string>();
        /// <summary>Runs at the start of each frame, before the scripts' Updates: the physics engine's turn.</summary>
        public static event Action Physics;
        public static string ActiveScene { get; private set; }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }
        public static void RegisterPrefab(string path, Func<GameObject> build) { prefabs[path] = build; }

        /// <summary>Builds objects as a scene file or a prefab would hold them: their scripts wake only when it is done.</summary>
        public static GameObject Build(Func<GameObject> build)
        {
            building++;
            GameObject root;
            try { root = build(); }
            finally { building--; }
            if (building == 0) WakeTree(root);
            return root;
        }

        public static void LoadScene(string name)
        {
            if (!scenes.TryGetValue(name, out Action build)) throw new ArgumentException("no scene " + name);
            foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList())
                DestroyNow(go);
            ActiveScene = name;
            int first = GameObject.all.Count;
            building++;
            try { build(); }
            finally { building--; }
            foreach (GameObject go in GameObject.all.Skip(first).Where(g => g.transform.parent == null).ToList()) WakeTree(go);
        }

        /// <summary>Destroys everything and forgets the frames, invokes and calls: a new start.</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.all.Where(g => g.transform.parent == null).ToList()) DestroyNow(go);
            GameObject.all.Clear(); MonoBehaviour.all.Clear(); Coroutine.running.Clear();
            destroyQueue.Clear(); invokes.Clear(); pendingScene = null; ActiveScene = null;
            AndroidCalls.Clear(); Logs.Clear(); Physics = null;
            Time.time = 0f; Time.deltaTime = 0f; Time.frameCount = 0;
            EventSystem.current.currentSelectedGameObject = null;
        }

        /// <summary>Runs one frame of game time.</summary>
        public static void Frame(float deltaTime = FrameTime)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Physics?.Invoke();
            foreach (MonoBehaviour b in MonoBehaviour.all.ToList())
                if (!b.started && b.isActiveAndEnabled && !b.destroyed)
                {
                    b.started = true;
                    Call(b, "Start", null, false);
                }
            foreach (MonoBehaviour b in MonoBehaviour.all.ToList())
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "Update", null, false);
            Coroutine.Resume(false);
            foreach (Invocation i in invokes.Where(i => i.due <= Time.time + 1e-4f).ToList())
            {
                if (i.rate < 0) invokes.Remove(i); else i.due += i.rate;
                if (i.owner.isActiveAndEnabled) Call(i.owner, i.method, null, true);
            }
            Coroutine.Resume(true);
            foreach (var d in destroyQueue.Where(d => d.due <= Time.time + 1e-4f).ToList())
            {
                destroyQueue.Remove(d);
                DestroyNow(d.obj);
            }
            SceneManagement.SceneManager.ActivateLoaded();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadScene(scene);
            }
        }

        /// <summary>Runs frames for the given span of game time.</summary>
        public static void Wait(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 1e-3));
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>The object at a path from a scene root ("Canvas/MainView/PlaySpine"); null when absent.</summary>
        public static GameObject Find(string path)
        {
            string[] parts = path.Split('/');
            Transform t = GameObject.all.FirstOrDefault(g => g.transform.parent == null && g.name == parts[0])?.transform;
            for (int i = 1; i < parts.Length && t != null; i++) t = t.children.FirstOrDefault(c => c.name == parts[i]);
            return t?.gameObject;
        }

        /// <summary>A player's tap: nothing happens on an inactive, disabled or not interactable button, nor on one
        /// whose own Image is disabled (the UI raycaster hits only enabled graphics).</summary>
        public static bool Tap(Button button)
        {
            if (button == null || !button.isActiveAndEnabled || !button.interactable
                || button.gameObject.GetComponents<Image>().Any(i => !i.enabled)) return false;
            EventSystem.current.currentSelectedGameObject = button.gameObject;
            button.onClick.Invoke();
            return true;
        }

        /// <summary>UnitySendMessage from the Android activity: an object's name, a method, a string.</summary>
        public static bool Send(string objectName, string method, string arg)
        {
            GameObject go = GameObject.Find(objectName);
            if (go == null) return false;
            go.SendMessage(method, arg);
            return true;
        }

        public static void Pause(bool paused) { Broadcast("OnApplicationPause", paused); }
        public static void Quit() { Broadcast("OnApplicationQuit", null); }

        static void Broadcast(string method, object arg)
        {
            foreach (MonoBehaviour b in MonoBehaviour.all.ToList())
                if (b.isActiveAndEnabled) Call(b, method, arg == null ? null : new[] { arg }, false);
        }

        internal static void ActivityChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (building > 0 || now == wasActive) return;
            if (now) WakeTree(go); else Disable(go);
        }

        static void WakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
                if (!b.destroyed && go.activeInHierarchy) Wake(b);
            foreach (Transform child in go.transform.children.ToList()) WakeTree(child.gameObject);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                FillSerializedFields(b);
                Call(b, "Awake", null, false);
            }
            if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null, false);
        }

        static void Disable(GameObject go)
        {
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
            {
                Coroutine.StopAll(b);
                if (b.awoken && b.enabled) Call(b, "OnDisable", null, false);
            }
            foreach (Transform child in go.transform.children.ToList())
                if (child.gameObject.activeSelf) Disable(child.gameObject);
        }

        static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                if (c is MonoBehaviour mb) { Coroutine.StopAll(mb); if (mb.awoken) Call(mb, "OnDestroy", null, false); MonoBehaviour.all.Remove(mb); }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
                return;
            }
            if (go.activeInHierarchy) Disable(go);
            go.transform.parent?.children.Remove(go.transform);
            DestroyTree(go);
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.components.ToList())
            {
                if (c is MonoBehaviour mb) { Coroutine.StopAll(mb); if (mb.awoken) Call(mb, "OnDestroy", null, false); MonoBehaviour.all.Remove(mb); }
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children.ToList()) DestroyTree(child.gameObject);
            go.destroyed = true;
            GameObject.all.Remove(go);
        }

        // Stands in for the scene file: a serialized field the scene left empty gets a new child named after
        // the field carrying that component; an array of them becomes an empty array.
        static void FillSerializedFields(MonoBehaviour b)
        {
            for (Type type = b.GetType(); type != typeof(MonoBehaviour) && type != null; type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsInitOnly || f.GetValue(b) != null) continue;
                    Type ft = f.FieldType;
                    if (ft.IsArray && (ft.GetElementType() == typeof(GameObject) || typeof(Component).IsAssignableFrom(ft.GetElementType())))
                        f.SetValue(b, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft == typeof(GameObject) || (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract))
                    {
                        // Unity leaves an unassigned serialized reference null; only this stub
                        // makes a new child for it, placed under the script's own object, so
                        // Host.Find reaches it by the field's name.
                        GameObject child = new GameObject(f.Name);
                        child.transform.SetParent(b.transform, false);
                        if (ft == typeof(GameObject)) f.SetValue(b, child);
                        else if (typeof(Transform).IsAssignableFrom(ft)) f.SetValue(b, child.transform);
                        else f.SetValue(b, child.AddComponent(ft));
                    }
                }
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a script's method by name, private ones too, as Unity does; what it throws is logged.</summary>
        internal static void Call(MonoBehaviour b, string name, object[] args, bool report)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
                methods[(type, name)] = m;
            }
            if (m == null)
            {
                if (report) Debug.LogError("SendMessage " + name + " has no receiver!");
                return;
            }
            object[] callArgs = m.GetParameters().Length == 0 ? null : new[] { args?.FirstOrDefault() };
            try
            {
                object result = m.Invoke(b, callArgs);
                if (result is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException, type.Name + "." + name); }
        }

        internal static void LogException(Exception e, string where)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message + " (in " + where + ")");
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        MonoBehaviour owner;
        object waitingFor;
        float resumeAt;
        int startFrame;
        internal bool finished;

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            running.Add(c);
            c.Step();
            return c;
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in running.Where(c => c.owner == owner)) c.finished = true;
            running.RemoveAll(c => c.owner == owner);
        }

        internal static void Resume(bool endOfFrame)
        {
            foreach (Coroutine c in running.ToList())
                if (!c.finished && (c.waitingFor is WaitForEndOfFrame) == endOfFrame && c.Ready()) c.Step();
            running.RemoveAll(c => c.finished);
        }

        bool Ready()
        {
            switch (waitingFor)
            {
                case null: return Time.frameCount > startFrame;
                case WaitForSeconds _: return Time.time + 1e-4f >= resumeAt;
                case Coroutine other: return other.finished;
                case AsyncOperation op: return op.isDone;
                case CustomYieldInstruction custom: return !custom.keepWaiting;
                default: return Time.frameCount > startFrame;
            }
        }

        void Step()
        {
            while (!finished)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Host.LogException(e, owner.GetType().Name + " coroutine");
                    finished = true;
                    return;
                }
                if (!more)
                {
                    stack.Pop();
                    if (stack.Count == 0) finished = true;
                    continue;
                }
                if (top.Current is IEnumerator nested) { stack.Push(nested); continue; }
                waitingFor = top.Current;
                startFrame = Time.frameCount;
                if (waitingFor is WaitForSeconds w) resumeAt = Time.time + w.seconds;
                return;
            }
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>
    /// Unity's CustomYieldInstruction is itself an IEnumerator whose MoveNext returns keepWaiting;
    /// this one has only keepWaiting, which Coroutine.Ready reads once per frame.
    /// </summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; internal set; }
        public bool allowSceneActivation = true;
    }

    /// <summary>
    /// In Unity these are read-only to scripts and follow the real clock. Here only Host.Frame sets
    /// them, by a fixed FrameTime of 1/30 s unless a length is passed, so Host.Wait(2) runs 60
    /// frames.
    /// </summary>
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
