// Stand-in for Unity's player loop (not the engine): messages by name, coroutines, invokes, destroys, cloning.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's frame loop with plain lists. Runtime.RunFrame sends Start, FixedUpdate and
    /// Update by name through reflection, steps coroutines whose wait is over, fires due invokes,
    /// sends LateUpdate, and then carries out due destroys. A Coroutine keeps a stack of nested
    /// enumerators and resumes no earlier than the frame after it yielded a wait value.
    /// ActiveChanged, EnabledChanged and DestroyNow drive Awake, OnEnable, OnDisable and OnDestroy
    /// from activation and lifetime flags kept on each object. Cloner copies a GameObject tree
    /// component by component and remaps references inside the tree to the copies, while Fill gives
    /// null serialized strings, arrays and data classes empty values.
    /// </summary>
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;

        public WaitForSeconds(float seconds)
        {
            Seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        readonly Stack<IEnumerator> _stack = new Stack<IEnumerator>();
        internal readonly MonoBehaviour Owner;
        internal bool Done;
        object _wait;
        int _frame;
        float _until;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Owner = owner;
            _stack.Push(routine);
        }

        internal bool Ready => Time.frameCount > _frame && _wait switch
        {
            WaitForSeconds _ => Time.time >= _until,
            Coroutine c => c.Done,
            AsyncOperation op => op.isDone,
            _ => true
        };

        internal void Step()
        {
            while (!Done)
            {
                if (Owner._dead || !Owner.gameObject.activeInHierarchy)
                {
                    Done = true;
                    return;
                }
                var top = _stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Done = true;
                    return;
                }
                if (!moved)
                {
                    _stack.Pop();
                    Done = _stack.Count == 0;
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    _stack.Push(nested);
                    continue;
                }
                _wait = top.Current;
                _frame = Time.frameCount;
                _until = Time.time + (_wait as WaitForSeconds)?.Seconds ?? 0;
                return;
            }
        }
    }

    internal static class Runtime
    {
        internal class Invocation
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
        }

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> Invokes = new List<Invocation>();
        internal static readonly List<(Object obj, float due)> Destroys = new List<(Object, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> _methods = new Dictionary<(Type, string), MethodInfo>();

        static MethodInfo Find(Type type, string name)
        {
            if (!_methods.TryGetValue((type, name), out var m))
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                for (var t = type; m == null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                {
                    m = t.GetMethod(name, flags, null, Type.EmptyTypes, null);
                }
                _methods[(type, name)] = m;
            }
            return m;
        }

        internal static void Send(Object target, string message)
        {
            var m = Find(target.GetType(), message);
            if (m == null)
            {
                return;
            }
            try
            {
                if (m.Invoke(target, null) is IEnumerator routine && target is MonoBehaviour b)
                {
                    b.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b._awoken)
            {
                b._awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled && !b._onEnabled && !b._dead && b.gameObject.activeInHierarchy)
            {
                b._onEnabled = true;
                Send(b, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour b, bool stopCoroutines)
        {
            if (b._onEnabled)
            {
                b._onEnabled = false;
                Send(b, "OnDisable");
            }
            if (stopCoroutines)
            {
                b.StopAllCoroutines();
            }
        }

        static IEnumerable<GameObject> ActiveTree(GameObject go) =>
            new[] { go }.Concat(go.transform._children.ToArray().Where(c => c.gameObject.activeSelf).SelectMany(c => ActiveTree(c.gameObject)));

        internal static void ActiveChanged(GameObject go, bool was)
        {
            var now = go.activeInHierarchy;
            if (was == now)
            {
                return;
            }
            foreach (var g in ActiveTree(go).ToList())
            {
                foreach (var b in g._components.OfType<MonoBehaviour>().ToArray())
                {
                    if (now && g.activeInHierarchy)
                    {
                        Wake(b);
                    }
                    else if (!now)
                    {
                        Sleep(b, true);
                    }
                }
            }
        }

        internal static void EnabledChanged(MonoBehaviour b)
        {
            if (b._awoken && b.gameObject.activeInHierarchy)
            {
                if (b.enabled)
                {
                    Wake(b);
                }
                else
                {
                    Sleep(b, false);
                }
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (o._dead)
            {
                return;
            }
            switch (o)
            {
                case GameObject go:
                    var all = go.SelfAndDescendants(true).ToList();
                    var parts = all.SelectMany(g => g._components.OfType<MonoBehaviour>()).ToList();
                    parts.ForEach(b => Sleep(b, true));
                    parts.Where(b => b._awoken).ToList().ForEach(b => Send(b, "OnDestroy"));
                    go.transform.Link(null);
                    foreach (var g in all)
                    {
                        g._dead = true;
                        g._components.ForEach(c => c._dead = true);
                        Objects.Remove(g);
                    }
                    parts.ForEach(b => Behaviours.Remove(b));
                    break;
                case Transform _:
                    Debug.LogError("Can't destroy Transform component; destroy the GameObject instead.");
                    break;
                case Component c:
                    if (c is MonoBehaviour mb)
                    {
                        Sleep(mb, true);
                        if (mb._awoken)
                        {
                            Send(mb, "OnDestroy");
                        }
                        Behaviours.Remove(mb);
                    }
                    c._dead = true;
                    c.gameObject._components.Remove(c);
                    break;
                case ScriptableObject so:
                    Send(so, "OnDisable");
                    Send(so, "OnDestroy");
                    so._dead = true;
                    break;
                default:
                    o._dead = true;
                    break;
            }
        }

        static void Each(string message, Func<MonoBehaviour, bool> when)
        {
            foreach (var b in Behaviours.ToArray())
            {
                if (!b._dead && when(b))
                {
                    Send(b, message);
                }
            }
        }

        internal static void RunFrame()
        {
            bool started;
            do
            {
                started = false;
                Each("Start", b =>
                {
                    var go = !b._started && b._onEnabled;
                    b._started |= go;
                    started |= go;
                    return go;
                });
            }
            while (started);
            // In this stub FixedUpdate runs exactly once per frame, ahead of Update, whereas Unity
            // runs it zero or more times per frame on its fixed timestep.
            Each("FixedUpdate", b => b._started && b._onEnabled);
            Each("Update", b => b._started && b._onEnabled);
            foreach (var c in Coroutines.ToArray())
            {
                if (!c.Done && c.Ready)
                {
                    c.Step();
                }
            }
            Coroutines.RemoveAll(c => c.Done);
            foreach (var i in Invokes.Where(i => i.Due <= Time.time).ToList())
            {
                Invokes.Remove(i);
                if (!i.Owner._dead)
                {
                    Send(i.Owner, i.Method);
                }
            }
            Each("LateUpdate", b => b._started && b._onEnabled);
            foreach (var d in Destroys.Where(d => d.due <= Time.time).ToList())
            {
                Destroys.Remove(d);
                DestroyNow(d.obj);
            }
        }
    }

    internal static class Cloner
    {
        internal static T Clone<T>(T original, Transform parent, bool worldPositionStays, Vector3? position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var root = Shell(source, map);
            foreach (var pair in map.ToList())
            {
                CopyFields(pair.Key, pair.Value, map, 0);
            }
            root.name = source.name + "(Clone)";
            var rt = root.transform;
            if (position.HasValue)
            {
                rt.Link(parent);
                rt.position = position.Value;
                rt.rotation = rotation;
            }
            else if (worldPositionStays)
            {
                rt.localPosition = source.transform.position;
                rt.localRotation = source.transform.rotation;
                rt.localScale = source.transform.lossyScale;
                rt.SetParent(parent, true);
            }
            else
            {
                rt.Link(parent);
            }
            Runtime.ActiveChanged(root, false);
            return (T)map[original];
        }

        static GameObject Shell(GameObject source, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name, (Transform)Activator.CreateInstance(source.transform.GetType(), true));
            clone._dead = true;
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (var c in source._components.Skip(1))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                clone.Attach(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform._children)
            {
                Shell(child.gameObject, map).transform.Link(clone.transform);
            }
            clone.SetActive(source.activeSelf);
            clone._dead = false;
            return clone;
        }

        // What Unity's deserialization of a scene object gives: serialized strings, lists, arrays and data classes are never null.
        internal static T Fill<T>(T target, int depth = 0)
        {
            for (var t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var type = f.FieldType;
                    if (!Serialized(f) || f.GetValue(target) != null || depth >= 10)
                    {
                        continue;
                    }
                    if (type == typeof(string))
                    {
                        f.SetValue(target, "");
                    }
                    else if (type.IsArray && Copyable(type))
                    {
                        f.SetValue(target, Array.CreateInstance(type.GetElementType(), 0));
                    }
                    else if (Copyable(type) && !type.IsAbstract && !typeof(Object).IsAssignableFrom(type) && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) != null)
                    {
                        f.SetValue(target, Fill(Activator.CreateInstance(type, true), depth + 1));
                    }
                }
            }
            return target;
        }

        static bool Serialized(FieldInfo f) =>
            !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && (f.IsPublic || f.IsDefined(typeof(SerializeField)) || f.DeclaringType.Assembly == typeof(Object).Assembly);

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            for (var t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Odin's serializer also keeps the fields Unity's skips (interfaces, abstract types)
                    if (Serialized(f) && (Copyable(f.FieldType) || from is Sirenix.OdinInspector.SerializedMonoBehaviour))
                    {
                        f.SetValue(to, Copy(f.GetValue(from), map, depth));
                    }
                }
            }
        }

        // Plain serializable data of the game or the stand-ins (not framework collections or delegates).
        static bool IsData(Type t) => t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace?.StartsWith("System") != true;

        static bool Copyable(Type t) =>
            t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) ||
            (t.IsArray ? Copyable(t.GetElementType()) : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? Copyable(t.GetGenericArguments()[0]) : t.IsClass && IsData(t));

        // Unity stops serializing nested data past ten levels.
        static object Copy(object value, Dictionary<Object, Object> map, int depth)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out var mapped) ? mapped : o;
                case string _:
                    return value;
                case Array a:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (var i = 0; i < a.Length; i++)
                    {
                        arr.SetValue(Copy(a.GetValue(i), map, depth), i);
                    }
                    return arr;
                case IList list when value.GetType().IsGenericType:
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list)
                    {
                        copy.Add(Copy(item, map, depth));
                    }
                    return copy;
            }
            var type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || !IsData(type) || type.IsValueType && type.Namespace == "UnityEngine")
            {
                return value;
            }
            if (depth >= 10)
            {
                return null;
            }
            var clone = type.IsValueType || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) == null
                ? RuntimeHelpers.GetUninitializedObject(type)
                : Activator.CreateInstance(type, true);
            CopyFields(value, clone, map, depth + 1);
            return clone;
        }
    }
}
