/*
 * Builds scene objects in code and fills component fields by reflection, by name. Root makes an
 * inactive top object, Go makes RectTransform children, and Add attaches a component and hands
 * name/value pairs to Set. Fill, New and Blank produce default values shaped like Unity's own
 * deserialization. They recurse through nested serializable classes to a fixed depth.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using ZalmeNo.Tools.Anims.VFX;

namespace Start
{
    // What a scene file gives the components: objects and serialized values.
    public static class Kit
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        // A root stays inactive while it is built, so no Awake runs before its fields are set.
        public static GameObject Root(string name)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            return go;
        }

        /// <summary>
        /// Adding a RectTransform swaps the plain Transform for a UI one. SetParent with false
        /// keeps local values. A child of an inactive root is inactive in hierarchy too, so its
        /// components wait as well.
        /// </summary>
        public static GameObject Go(string name, GameObject parent)
        {
            var go = new GameObject(name);
            go.AddComponent<RectTransform>();
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        /// <summary>
        /// fields alternates name and value, e.g. ("tLabel", text, "open", anim). An odd count
        /// throws on fields[i + 1], and a non-string name throws on the cast. Pairs are set in
        /// order, so a repeated name keeps its last value.
        /// </summary>
        public static T Add<T>(GameObject go, params object[] fields) where T : Component
        {
            var c = go.AddComponent<T>();
            for (var i = 0; i < fields.Length; i += 2)
                Set(c, (string)fields[i], fields[i + 1]);
            return c;
        }

        public static T Add<T>(string name, GameObject parent, params object[] fields) where T : Component =>
            Add<T>(Go(name, parent), fields);

        public static TextMeshProUGUI Text(string name, GameObject parent) => Add<TextMeshProUGUI>(name, parent);

        // A fixed text (what a picture or a label of the scene would show).
        public static TMP_Text Label(string name, GameObject parent, string text)
        {
            var label = Text(name, parent);
            label.text = text;
            return label;
        }

        /// <summary>
        /// Each call adds another component, so two Anim(go) calls give two separate animations on
        /// one object.
        /// </summary>
        public static LandeDex Anim(GameObject go) => Add<LandeDexGameObjects>(go);

        // A serialized list or array field with count blank entries (for element types the start can't name).
        public static IList Fill(object target, string field, int count)
        {
            var type = Field(target.GetType(), field).FieldType;
            var element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
            for (var i = 0; i < count; i++)
                list.Add(New(element, 1));
            Set(target, field, type.IsArray ? list.GetType().GetMethod("ToArray").Invoke(list, null) : list);
            return list;
        }

        public static void Set(object target, string name, object value)
        {
            // Fields win over properties of the same name. A name matching neither throws
            // MissingMemberException.
            var field = Field(target.GetType(), name);
            if (field != null)
            {
                field.SetValue(target, value);
                return;
            }
            var property = target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (property == null)
                throw new MissingMemberException(target.GetType().Name, name);
            property.SetValue(target, value);
        }

        private static FieldInfo Field(Type type, string name)
        {
            // DeclaredOnly limits GetField to one class, so private fields of base classes are
            // reached only by walking BaseType. The nearest declaration wins.
            for (; type != null; type = type.BaseType)
            {
                var field = type.GetField(name, Flags);
                if (field != null)
                    return field;
            }
            return null;
        }

        // A blank entry: Unity's serializer leaves no serialized field null (lists and arrays empty, serializable classes new).
        private static void Blank(object obj, int depth)
        {
            for (var type = obj.GetType(); type != null && type.Assembly != typeof(GameObject).Assembly; type = type.BaseType)
            {
                foreach (var field in type.GetFields(Flags))
                {
                    // Only null fields Unity would serialize are filled: instance, writable, not
                    // NonSerialized, public or marked SerializeField. Value-type fields never box
                    // to null, so they keep their defaults.
                    if (field.IsStatic || field.IsInitOnly || field.IsNotSerialized || field.GetValue(obj) != null
                        || !(field.IsPublic || field.IsDefined(typeof(SerializeField))))
                        continue;
                    var value = New(field.FieldType, depth + 1);
                    if (value != null)
                        field.SetValue(obj, value);
                }
            }
        }

        private static object New(Type type, int depth)
        {
            // Strings, arrays and lists are built at any depth; the limit stops only nested
            // classes. Fill starts at 1 and each nesting adds 1, so a class met at depth 8 stays
            // null and self-referencing types end.
            if (type == typeof(string))
                return "";
            if (type.IsArray)
                return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return Activator.CreateInstance(type);
            if (depth > 7 || !type.IsClass || type.IsAbstract || (type.Attributes & TypeAttributes.Serializable) == 0 || typeof(UnityEngine.Object).IsAssignableFrom(type)
                || (type.Namespace ?? "").StartsWith("System") || type.GetConstructor(Flags & ~BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null) == null)
                return null;
            // true allows a non-public constructor. Blank then fills the new object's fields one
            // level deeper.
            var value = Activator.CreateInstance(type, true);
            Blank(value, depth);
            return value;
        }
    }
}
