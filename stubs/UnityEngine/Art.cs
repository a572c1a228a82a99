// Stand-in for Unity's rendering, animation and audio parts (not the engine): blank placeholders that keep what is set on them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Event
    {
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public sealed class Texture2D : Texture
    {
        internal Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public sealed class Sprite : Object
    {
        public Rect rect { get; private set; }

        /// <summary>
        /// Only the rect is kept; the texture and pivot are ignored.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { rect = rect };
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> _ids = new Dictionary<string, int>();

        public static int PropertyToID(string name)
        {
            lock (_ids)
            {
                return _ids.TryGetValue(name, out var id) ? id : _ids[name] = _ids.Count + 1;
            }
        }
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> _floats = new Dictionary<int, float>();
        readonly Dictionary<int, Color> _colors = new Dictionary<int, Color>();

        internal Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            mainTextureOffset = source.mainTextureOffset;
            _floats = new Dictionary<int, float>(source._floats);
            _colors = new Dictionary<int, Color>(source._colors);
        }

        public Vector2 mainTextureOffset { get; set; }
        public float GetFloat(int nameID) => _floats.TryGetValue(nameID, out var v) ? v : 0;
        public float GetFloat(string name) => GetFloat(Shader.PropertyToID(name));
        public void SetFloat(int nameID, float value) => _floats[nameID] = value;
        public void SetFloat(string name, float value) => SetFloat(Shader.PropertyToID(name), value);
        public void SetColor(string name, Color value) => _colors[Shader.PropertyToID(name)] = value;
    }

    public class Renderer : Component
    {
        [NonSerialized] Material _material;

        public bool enabled { get; set; } = true;
        /// <summary>
        /// A blank material made on first read; Unity instead copies the renderer's shared material
        /// into a new instance.
        /// </summary>
        public Material material => _material ??= new Material();
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
    }

    public sealed class TrailRenderer : Renderer
    {
        public bool emitting { get; set; } = true;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public float widthMultiplier { get; set; } = 1;

        /// <summary>
        /// Nothing is kept to clear; in Unity this removes all points of the trail.
        /// </summary>
        public void Clear()
        {
        }
    }

    public sealed class ParticleSystem : Component
    {
        float _simulationSpeed = 1;
        MinMaxGradient _startColor = Color.white;
        float _startLifetimeMultiplier = 1;
        Vector2 _velocity;

        /// <summary>
        /// Each read gives a new view over this system, as in Unity, but these module properties
        /// can only be set here, where Unity's can also be read.
        /// </summary>
        public MainModule main => new MainModule(this);
        public VelocityOverLifetimeModule velocityOverLifetime => new VelocityOverLifetimeModule(this);

        /// <summary>
        /// Nothing is emitted; in Unity this starts the simulation.
        /// </summary>
        public void Play()
        {
        }

        public void Stop()
        {
        }

        public struct MinMaxGradient
        {
            Color _color;

            public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient { _color = color };
        }

        public struct MainModule
        {
            readonly ParticleSystem _ps;

            internal MainModule(ParticleSystem ps)
            {
                _ps = ps;
            }

            public float simulationSpeed
            {
                set => _ps._simulationSpeed = value;
            }

            public MinMaxGradient startColor
            {
                set => _ps._startColor = value;
            }

            public float startLifetimeMultiplier
            {
                set => _ps._startLifetimeMultiplier = value;
            }
        }

        public struct VelocityOverLifetimeModule
        {
            readonly ParticleSystem _ps;

            internal VelocityOverLifetimeModule(ParticleSystem ps)
            {
                _ps = ps;
            }

            public float xMultiplier
            {
                set => _ps._velocity.x = value;
            }

            public float yMultiplier
            {
                set => _ps._velocity.y = value;
            }
        }

        public struct ShapeModule
        {
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, bool> _bools = new Dictionary<int, bool>();

        public float speed { get; set; } = 1;
        string _state;
        string _trigger;

        /// <summary>
        /// Shares Shader's counter, so an id depends on the order of first use; Unity's value is a
        /// fixed hash of the name.
        /// </summary>
        public static int StringToHash(string name) => Shader.PropertyToID(name);

        public void SetBool(int id, bool value) => _bools[id] = value;
        public void SetBool(string name, bool value) => SetBool(StringToHash(name), value);
        /// <summary>
        /// These only record the name or hash; no state machine runs, so no transition happens as
        /// it would in Unity.
        /// </summary>
        public void SetTrigger(string name) => _trigger = name;
        public void CrossFade(string stateName, float normalizedTransitionDuration) => _state = stateName;
        public void Play(int stateNameHash, int layer, float normalizedTime) => _state = stateNameHash.ToString();
    }

    public sealed class Camera : Behaviour
    {
        const float OrthographicSize = 5;

        /// <summary>
        /// Takes the first enabled camera on an active object, tagged or not; Unity's Camera.main
        /// only returns a camera tagged MainCamera.
        /// </summary>
        public static Camera main => Runtime.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        // An orthographic camera of half-height 5 looking along +z at its position.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var unit = 2 * OrthographicSize / Screen.height;
            var c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }

        /// <summary>
        /// Returns no depth; Unity's Camera.WorldToScreenPoint gives a Vector3 whose z is the
        /// distance from the camera.
        /// </summary>
        internal Vector2 WorldToScreenPoint(Vector3 w)
        {
            var unit = 2 * OrthographicSize / Screen.height;
            var c = transform.position;
            return new Vector2((w.x - c.x) / unit + Screen.width / 2f, (w.y - c.y) / unit + Screen.height / 2f);
        }
    }

    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => cam == null ? worldPoint : cam.WorldToScreenPoint(worldPoint);
    }

    public sealed class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
        public Camera worldCamera { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1;
    }

    [Serializable]
    public struct Keyframe
    {
        internal Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }

        public float time { get; set; }
        public float value { get; set; }
    }

    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] Keyframe[] _keys = Array.Empty<Keyframe>();

        public Keyframe[] keys => _keys.ToArray();

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) =>
            new AnimationCurve { _keys = new[] { new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd) } };

        // Linear between keys, clamped outside them.
        public float Evaluate(float time)
        {
            if (_keys.Length == 0)
            {
                return 0;
            }
            if (time <= _keys[0].time)
            {
                return _keys[0].value;
            }
            for (var i = 1; i < _keys.Length; i++)
            {
                if (time <= _keys[i].time)
                {
                    var a = _keys[i - 1];
                    var b = _keys[i];
                    return Mathf.Lerp(a.value, b.value, Mathf.InverseLerp(a.time, b.time, time));
                }
            }
            return _keys[_keys.Length - 1].value;
        }
    }

    public enum GradientMode
    {
        Blend,
        Fixed
    }

    [Serializable]
    public struct GradientColorKey
    {
        public Color color;
        public float time;

        public GradientColorKey(Color col, float time)
        {
            color = col;
            this.time = time;
        }
    }

    [Serializable]
    public class Gradient
    {
        [SerializeField] GradientColorKey[] _colorKeys = { new GradientColorKey(Color.white, 0), new GradientColorKey(Color.white, 1) };

        public GradientMode mode { get; set; }

        public GradientColorKey[] colorKeys
        {
            get => _colorKeys.ToArray();
            set => _colorKeys = value.OrderBy(k => k.time).ToArray();
        }

        // Colour from the colour keys; alpha stays 1 (no alpha keys are set by the game).
        public Color Evaluate(float time)
        {
            var keys = _colorKeys;
            var c = keys[keys.Length - 1].color;
            for (var i = 0; i < keys.Length; i++)
            {
                if (time <= keys[i].time)
                {
                    c = i == 0 || mode == GradientMode.Fixed
                        ? keys[i].color
                        : Color.Lerp(keys[i - 1].color, keys[i].color, Mathf.InverseLerp(keys[i - 1].time, keys[i].time, time));
                    break;
                }
            }
            c.a = 1;
            return c;
        }
    }
}
