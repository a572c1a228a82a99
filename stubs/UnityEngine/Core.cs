// Stand-in for Unity's object model (not the engine): objects, game objects, components, transforms, behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int _nextId;

        [NonSerialized] internal bool _dead;
        [NonSerialized] readonly int _id = ++_nextId;
        [NonSerialized] string _name = "";

        public virtual string name
        {
            get => _name;
            set => _name = value;
        }

        static bool IsNull(Object o) => o is null || o._dead;

        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        public override bool Equals(object o) => o is Object u ? this == u : o is null && _dead;
        public override int GetHashCode() => _id;
        public override string ToString() => $"{name} ({GetType().FullName})";

        public static void Destroy(Object obj) => Destroy(obj, 0);

        public static void Destroy(Object obj, float t)
        {
            if (obj)
            {
                Runtime.Destroys.Add((obj, Time.time + t));
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                go.transform.root.gameObject._keep = true;
            }
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);

        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object =>
            Cloner.Clone(original, parent, worldPositionStays, null, default);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object =>
            Cloner.Clone(original, parent, false, position, rotation);
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            var so = Cloner.Fill((T)Activator.CreateInstance(typeof(T), true));
            Runtime.Send(so, "Awake");
            Runtime.Send(so, "OnEnable");
            return so;
        }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> _components = new List<Component>();
        [NonSerialized] internal bool _keep;
        bool _activeSelf = true;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, new Transform())
        {
        }

        internal GameObject(string name, Transform transform)
        {
            this.name = name;
            Attach(transform);
            Runtime.Objects.Add(this);
        }

        public Transform transform => (Transform)_components[0];
        public GameObject gameObject => this;
        public bool activeSelf => _activeSelf;
        public bool activeInHierarchy => _activeSelf && !_dead && (transform._parent == null || transform._parent.gameObject.activeInHierarchy);

        internal void Attach(Component c)
        {
            c._gameObject = this;
            _components.Add(c);
            if (c is MonoBehaviour b)
            {
                Runtime.Behaviours.Add(b);
            }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value)
            {
                return;
            }
            var was = activeInHierarchy;
            _activeSelf = value;
            Runtime.ActiveChanged(this, was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(r.Type) == null)
                {
                    AddComponent(r.Type);
                }
            }
            var c = Cloner.Fill((Component)Activator.CreateInstance(type, true));
            if (c is RectTransform rt && transform is not RectTransform)
            {
                rt.TakeOver(transform);
                _components[0] = rt;
                rt._gameObject = this;
                return rt;
            }
            Attach(c);
            if (c is MonoBehaviour b && activeInHierarchy)
            {
                Runtime.Wake(b);
            }
            return c;
        }

        public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

        public Component GetComponent(Type type) => _components.FirstOrDefault(type.IsInstanceOfType);

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        internal IEnumerable<GameObject> SelfAndDescendants(bool includeInactive)
        {
            if (!includeInactive && !_activeSelf)
            {
                yield break;
            }
            yield return this;
            foreach (var child in transform._children.ToArray())
            {
                foreach (var go in child.gameObject.SelfAndDescendants(includeInactive))
                {
                    yield return go;
                }
            }
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject _gameObject;

        public GameObject gameObject => _gameObject;
        public Transform transform => _gameObject.transform;

        public override string name
        {
            get => _gameObject?.name;
            set => _gameObject.name = value;
        }

        public T GetComponent<T>() => _gameObject.GetComponent<T>();

        public Component GetComponent(Type type) => _gameObject.GetComponent(type);

        public bool TryGetComponent<T>(out T component) => _gameObject.TryGetComponent(out component);

        public T[] GetComponents<T>() => _gameObject._components.OfType<T>().ToArray();

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t._parent)
            {
                if (t.gameObject.activeInHierarchy && t.GetComponent<T>() is T c)
                {
                    return c;
                }
            }
            return default;
        }

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

        public T[] GetComponentsInChildren<T>(bool includeInactive) =>
            Walk(includeInactive).SelectMany(go => go._components.OfType<T>()).ToArray();

        public Component[] GetComponentsInChildren(Type type) =>
            Walk(false).SelectMany(go => go._components.Where(type.IsInstanceOfType)).ToArray();

        IEnumerable<GameObject> Walk(bool includeInactive) =>
            !includeInactive && !_gameObject.activeInHierarchy ? Enumerable.Empty<GameObject>() : _gameObject.SelfAndDescendants(true).Where(go => includeInactive || go.activeInHierarchy);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    if (this is MonoBehaviour b)
                    {
                        Runtime.EnabledChanged(b);
                    }
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool _awoken;
        [NonSerialized] internal bool _onEnabled;
        [NonSerialized] internal bool _started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the game object '{name}' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            Runtime.Coroutines.Add(c);
            c.Step();
            return c;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.Done = true;
            }
        }

        public void StopAllCoroutines()
        {
            foreach (var c in Runtime.Coroutines.Where(c => c.Owner == this))
            {
                c.Done = true;
            }
        }

        public void Invoke(string methodName, float time) => Runtime.Invokes.Add(new Runtime.Invocation { Owner = this, Method = methodName, Due = Time.time + time });

        public void CancelInvoke(string methodName) => Runtime.Invokes.RemoveAll(i => i.Owner == this && i.Method == methodName);
    }

    public class Transform : Component
    {
        [NonSerialized] internal Transform _parent;
        [NonSerialized] internal readonly List<Transform> _children = new List<Transform>();

        /// <summary>
        /// These are public fields in this stub, while Unity exposes localPosition, localRotation
        /// and localScale as properties, so code here may assign one component such as
        /// localPosition.x, which does not compile against Unity.
        /// </summary>
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => _parent;
            set => SetParent(value);
        }

        /// <summary>
        /// root and lossyScale are internal in this stub, while Unity's Transform makes both
        /// public.
        /// </summary>
        internal Transform root => _parent == null ? this : _parent.root;
        public int childCount => _children.Count;
        public Transform GetChild(int index) => _children[index];

        internal Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
            set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        /// <summary>
        /// Write-only here; Unity's localEulerAngles also has a getter.
        /// </summary>
        public Vector3 localEulerAngles
        {
            set => localRotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 up
        {
            get => rotation * Vector3.up;
            set
            {
                var to = value.normalized;
                var axis = Vector3.Cross(Vector3.up, to);
                var q = new Quaternion(axis.x, axis.y, axis.z, 1 + Vector3.Dot(Vector3.up, to));
                var m = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
                rotation = m < 1e-5f ? new Quaternion(1, 0, 0, 0) : new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
            }
        }

        internal Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);

        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(rotation) * (p - position);
            var s = lossyScale;
            return new Vector3(s.x != 0 ? v.x / s.x : 0, s.y != 0 ? v.y / s.y : 0, s.z != 0 ? v.z / s.z : 0);
        }

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == _parent)
            {
                return;
            }
            var was = gameObject.activeInHierarchy;
            var pos = position;
            var rot = rotation;
            var scale = lossyScale;
            Link(parent);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                var ps = _parent == null ? Vector3.one : _parent.lossyScale;
                localScale = new Vector3(ps.x != 0 ? scale.x / ps.x : 0, ps.y != 0 ? scale.y / ps.y : 0, ps.z != 0 ? scale.z / ps.z : 0);
            }
            Runtime.ActiveChanged(gameObject, was);
        }

        internal void Link(Transform parent)
        {
            _parent?._children.Remove(this);
            _parent = parent;
            _parent?._children.Add(this);
        }

        /// <summary>
        /// A root transform is left where it is here, while Unity reorders a root object among the
        /// scene's root objects.
        /// </summary>
        public void SetSiblingIndex(int index)
        {
            if (_parent != null)
            {
                _parent._children.Remove(this);
                _parent._children.Insert(Math.Clamp(index, 0, _parent._children.Count), this);
            }
        }

        public void SetAsFirstSibling() => SetSiblingIndex(0);

        internal void TakeOver(Transform old)
        {
            localPosition = old.localPosition;
            localRotation = old.localRotation;
            localScale = old.localScale;
            _parent = old._parent;
            if (_parent != null)
            {
                _parent._children[_parent._children.IndexOf(old)] = this;
            }
            _children.AddRange(old._children);
            foreach (var c in _children)
            {
                c._parent = this;
            }
        }
    }

    public sealed class RectTransform : Transform
    {
        public enum Axis
        {
            Horizontal,
            Vertical
        }

        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta = new Vector2(100, 100);
        /// <summary>
        /// Internal here, so scripts cannot set the pivot, unlike Unity's public pivot property.
        /// </summary>
        internal Vector2 pivot = new Vector2(0.5f, 0.5f);

        /// <summary>
        /// Here this reads and writes the x and y of localPosition directly; in Unity it is the
        /// pivot's offset from the anchor reference point, so the two only match while that point
        /// sits at the parent's pivot.
        /// </summary>
        public Vector2 anchoredPosition
        {
            get => localPosition;
            set => localPosition = new Vector3(value.x, value.y, localPosition.z);
        }

        Vector2 ParentSize => _parent is RectTransform p ? p.rect.size : Vector2.zero;

        public Rect rect
        {
            get
            {
                var size = Vector2.Scale(ParentSize, anchorMax - anchorMin) + sizeDelta;
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            var i = (int)axis;
            var fill = (i == 0 ? anchorMax.x - anchorMin.x : anchorMax.y - anchorMin.y) * (i == 0 ? ParentSize.x : ParentSize.y);
            if (i == 0)
            {
                sizeDelta.x = size - fill;
            }
            else
            {
                sizeDelta.y = size - fill;
            }
        }

        public void GetLocalCorners(Vector3[] corners)
        {
            var r = rect;
            corners[0] = new Vector3(r.x, r.y, 0);
            corners[1] = new Vector3(r.x, r.yMax, 0);
            corners[2] = new Vector3(r.xMax, r.yMax, 0);
            corners[3] = new Vector3(r.xMax, r.y, 0);
        }

        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            for (var i = 0; i < 4; i++)
            {
                corners[i] = TransformPoint(corners[i]);
            }
        }
    }
}
