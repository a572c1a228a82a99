/*
 * Reflection shared by the framework: the attributed methods of a class hierarchy (each virtual
 * slot once, base classes first), calls with event arguments fitted to the parameters, and the
 * value conversion used by those calls and by the model getters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace ZalmeNo.Base
{
    internal static class Reflect
    {
        /// <summary>
        /// Keyed by the walked type and the stop type; each list is built once, then shared by all
        /// callers under the lock in Methods.
        /// </summary>
        private static readonly Dictionary<(Type, Type), List<(MethodInfo Method, object[] Attributes)>> _cache = new();

        public static List<(MethodInfo Method, object[] Attributes)> Methods(Type type, Type stopAt)
        {
            lock (_cache)
            {
                if (_cache.TryGetValue((type, stopAt), out var list))
                    return list;

                var levels = new List<List<(MethodInfo, object[])>>();
                var seen = new HashSet<MethodInfo>();
                // Walks from the type up to, but not including, stopAt; if stopAt is not a base,
                // the walk ends before object.
                for (var t = type; t != null && t != stopAt && t != typeof(object); t = t.BaseType)
                {
                    var level = new List<(MethodInfo, object[])>();
                    const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                    foreach (var method in t.GetMethods(flags))
                    {
                        // GetBaseDefinition maps every override to its first declaration, and the
                        // walk starts at the most derived type, so each virtual slot is kept once,
                        // at its most derived override.
                        if (!seen.Add(method.GetBaseDefinition()))
                            continue;
                        // Inheritable attributes of overridden base methods are included, so an
                        // override without its own attribute still counts.
                        var attributes = method.GetCustomAttributes(true);
                        if (attributes.Length > 0)
                            level.Add((method, attributes));
                    }
                    // Inserting at the front puts base levels first: for C : B : A with stopAt A,
                    // the order is B's methods, then C's.
                    levels.Insert(0, level);
                }

                list = levels.SelectMany(l => l).ToList();
                _cache[(type, stopAt)] = list;
                return list;
            }
        }

        /// <summary>
        /// A method with two attributes of type T is yielded twice, once per attribute.
        /// </summary>
        public static IEnumerable<(MethodInfo Method, T Attribute)> With<T>(this List<(MethodInfo Method, object[] Attributes)> methods)
        {
            foreach (var (method, attributes) in methods)
                foreach (var attribute in attributes.OfType<T>())
                    yield return (method, attribute);
        }

        /// <summary>
        /// Without an explicit event name the method's own name is the event.
        /// </summary>
        public static string EventName(this (MethodInfo Method, BindAttribute Attribute) bind) =>
            bind.Attribute.EventName ?? bind.Method.Name;

        public static void Call(MethodInfo method, object target, object[] args)
        {
            var parameters = method.GetParameters();
            var values = new object[parameters.Length];
            for (var i = 0; i < parameters.Length; i++)
            {
                var type = parameters[i].ParameterType;
                // Extra arguments are ignored, and one that cannot be converted is handed to
                // Invoke as it is; missing ones take the parameter's default value, else null or a
                // zeroed struct.
                if (args != null && i < args.Length)
                    values[i] = TryConvert(args[i], type, out var value) ? value : args[i];
                else
                    values[i] = parameters[i].HasDefaultValue ? parameters[i].DefaultValue : Default(type);
            }

            try
            {
                method.Invoke(target, values);
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                // Rethrows what the method itself threw, with its stack trace, instead of the
                // reflection wrapper.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// Null args, an index past the end or a failed conversion give default(T).
        /// </summary>
        public static T Arg<T>(object[] args, int index) =>
            args != null && index < args.Length && TryConvert(args[index], typeof(T), out var value) ? (T) value : default;

        public static bool TryConvert(object value, Type type, out object result)
        {
            result = value;
            // Null counts as a successful conversion to null or a zeroed struct.
            if (value == null)
            {
                result = Default(type);
                return true;
            }
            if (type.IsInstanceOfType(value))
                return true;

            // A nullable target converts to its underlying type: long 5 for int? becomes int 5,
            // which boxes as int?.
            var target = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (target.IsEnum)
                {
                    // Strings parse as enum names; numbers go through Int64, so 2 gives the enum
                    // value 2.
                    result = value is string s ? Enum.Parse(target, s) : Enum.ToObject(target, System.Convert.ToInt64(value));
                    return true;
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                {
                    // Invariant culture makes "1.5" become 1.5f under any machine locale.
                    result = System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
                    return true;
                }
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException || e is ArgumentException)
            {
            }
            // On failure result still holds the original value.
            return false;
        }

        private static object Default(Type type) => type.IsValueType ? Activator.CreateInstance(type) : null;
    }
}
