// Stand-in for the Unity engine: objects, the scene tree, components and the life cycle of behaviours.
// Only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // Unity's "fake null": a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }

        /// <summary>
        /// Unlike Unity, which warns and keeps nothing when the object is not a root, this stub
        /// marks the object's root so the whole tree survives a scene load.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f) { if (obj != null) Host.destroyQueue.Add((obj, Time.time + t)); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        /// <summary>
        /// Only GameObjects loaded from Resources can be cloned here; any other object throws
        /// NotSupportedException, whereas Unity clones any object it is given.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            GameObject prefab = original as GameObject;
            if (prefab == null || prefab.prefabBuilder == null)
                throw new NotSupportedException("the stand-in instantiates prefabs loaded from Resources only");
            GameObject clone = Host.Build(prefab.prefabBuilder);
            clone.name = prefab.name + "(Clone)";
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal Func<GameObject> prefabBuilder;   // set on a prefab asset loaded from Resources
        internal bool keptOnLoad;
        bool active = true;

        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            // Every object gets a RectTransform here, while a plain Unity GameObject gets an
            // ordinary Transform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            if (inScene) all.Add(this);
        }

        public void SetActive(bool value)
        {
            if (value == active) return;
            bool was = activeInHierarchy;
            active = value;
            Host.ActivityChanged(this, was);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            // Stands in for the scene file: a concrete stand-in component that the scene would carry is added.
            if (typeof(Component).IsAssignableFrom(typeof(T)) && typeof(T).Assembly == typeof(Object).Assembly
                && !typeof(T).IsAbstract && typeof(T) != typeof(MonoBehaviour) && typeof(T) != typeof(Transform))
                return (T)(object)AddComponent(typeof(T));
            return default(T);
        }

        /// <summary>The components the object carries; unlike GetComponent, adds none.</summary>
        public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                MonoBehaviour.all.Add(b);
                if (Host.building == 0 && activeInHierarchy) Host.Wake(b);
            }
            return c;
        }

        /// <summary>
        /// An undefined tag gives an empty array in this stub, unlike Unity, which throws
        /// UnityException.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
        }

        /// <summary>
        /// Only a plain name is matched here; Unity also accepts a slash-separated hierarchy path.
        /// </summary>
        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                Host.Call(b, methodName, value == null ? new object[0] : new[] { value }, true);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        /// <summary>
        /// worldPositionStays is ignored, so localPosition never changes, whereas Unity adjusts the
        /// local position to keep the world position when it is true.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            bool was = gameObject.activeInHierarchy;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            Host.ActivityChanged(gameObject, was);
        }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }

        // Stands in for the scene file: each missing part of the path is created, active.
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.children.FirstOrDefault(c => c.name == part);
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(t, false);
                }
                t = next;
            }
            return t;
        }

        public void SetAsLastSibling() { if (parentTransform != null) { parentTransform.children.Remove(this); parentTransform.children.Add(this); } }

        /// <summary>
        /// The angles are added per axis modulo 360, while Unity composes the rotation, which for
        /// several axes at once can give different Euler angles.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            localEulerAngles = new Vector3((localEulerAngles.x + eulers.x) % 360f, (localEulerAngles.y + eulers.y) % 360f, (localEulerAngles.z + eulers.z) % 360f);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled) return;
                isEnabled = value;
                if (this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy)
                    Host.Call(b, value ? "OnEnable" : "OnDisable", null, false);
            }
        }
        public bool isActiveAndEnabled { get { return isEnabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal static readonly List<MonoBehaviour> all = new List<MonoBehaviour>();
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (gameObject != null && !gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutine.Start(this, routine);
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.finished = true; }
        public void StopAllCoroutines() { Coroutine.StopAll(this); }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
        }
        public void CancelInvoke() { Host.invokes.RemoveAll(i => i.owner == this); }
        public void CancelInvoke(string methodName) { Host.invokes.RemoveAll(i => i.owner == this && i.method == methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { }
    }
}
