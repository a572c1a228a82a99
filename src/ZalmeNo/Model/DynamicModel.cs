/*
 * String-keyed model of values with its own event bus. Set stores a value and raises
 * "On{key}Changed" with it and then "ModelChanged"; SilentSet only stores; Refresh raises both
 * events again for the stored value. Reads never throw: a missing, null or unconvertible value
 * gives the default passed in. A subclass's own [Bind] methods listen to its bus from the start.
 */
using System.Collections.Generic;
using ZalmeNo.Base;
using ZalmeNo.Tools;

namespace ZalmeNo.Model
{
    public class DynamicModel : Dictionary<string, object>
    {
        public DynamicModel() : this(null) { }

        public DynamicModel(Dictionary<string, object> fields) : base(fields ?? new Dictionary<string, object>())
        {
            foreach (var bind in Reflect.Methods(GetType(), typeof(DynamicModel)).With<Base.BindAttribute>())
            {
                var method = bind.Method;
                System.Action<object[]> listener = args => Reflect.Call(method, this, args);
                EventManager.Add(bind.EventName(), listener, listener);
            }
        }

        public EventManager EventManager { get; } = new EventManager();

        public T Get<T>(string key, T defaultValue = default)
        {
            if (key != null && TryGetValue(key, out var value) && value != null)
            {
                if (value is T typed)
                    return typed;
                if (Reflect.TryConvert(value, typeof(T), out var converted))
                    return (T) converted;
            }
            return defaultValue;
        }

        public int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
        public long GetLong(string key, long defaultValue = 0) => Get(key, defaultValue);
        public bool GetBool(string key, bool defaultValue = false) => Get(key, defaultValue);
        public string GetString(string key, string defaultValue = null) => Get(key, defaultValue);
        public List<T> GetList<T>(string key, List<T> defaultValue = null) => Get(key, defaultValue);
        public int[] GetArrayOfInt(string key, int[] defaultValue) => Get(key, defaultValue);

        public void Set(string key, object value)
        {
            this[key] = value;
            Refresh(key);
        }

        public void SilentSet(string key, object value) => this[key] = value;

        public void Refresh(string key)
        {
            EventManager.Invoke(Constants.OnChanged(key), Get<object>(key));
            EventManager.Invoke("ModelChanged");
        }

        public class BindAttribute : Base.BindAttribute
        {
            public BindAttribute() { }

            public BindAttribute(string eventName) : base(eventName) { }
        }
    }

    public class SimpleModel : DynamicModel
    {
    }

    public static class Model
    {
    }
}
