// Stand-in for the Unity engine's Object.Instantiate (not a Unity type): copies an object tree.
// A GameObject (or a component's GameObject) is copied with its children and components; each component's
// instance fields (public and private) are copied: numbers, strings, structs, references to engine objects
// (those inside the copied tree point at the copies, others stay), lists and arrays as new lists/arrays with
// their elements mapped the same way, [Serializable] classes as copies. Fields holding other reference types
// (dictionaries, delegates, plain classes) keep the copy's own initial value, as Unity does not copy them.
// The copy is named "<name>(Clone)", enters the scene and gets Awake/OnEnable if active.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Instantiator
    {
        private const int MaxDepth = 8;

        internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
        {
            if (!Object.IsAlive(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject srcRoot = original as GameObject;
            Component srcComp = original as Component;
            if (srcComp != null)
            {
                srcRoot = srcComp.gameObject;
            }
            if (srcRoot == null)
            {
                Object copy = original.CloneAsset();
                copy.m_destroyed = false;
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CopyTree(srcRoot, null, map, pairs);
            root.name = srcRoot.name + "(Clone)";
            root.transform.localPosition = place ? position : srcRoot.transform.position;
            root.transform.localRotation = place ? rotation : srcRoot.transform.rotation;
            foreach (KeyValuePair<Component, Component> p in pairs)
            {
                CopyFields(p.Key, p.Value, map, 0);
                Behaviour sb = p.Key as Behaviour;
                if (sb != null)
                {
                    ((Behaviour)p.Value).m_enabled = sb.m_enabled;
                }
            }
            foreach (KeyValuePair<Component, Component> p in pairs)
            {
                p.Value.AfterInstantiate(p.Key);
            }
            EngineLoop.TreeEntered(root);
            return srcComp != null ? (Object)map[srcComp] : root;
        }

        private static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject dst = new GameObject(src.name, false);
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.m_activeSelf = src.m_activeSelf;
            dst.tag = src.tag;
            dst.layer = src.layer;
            dst.isStatic = src.isStatic;
            Transform t = dst.transform;
            t.m_parent = parent;
            if (parent != null)
            {
                parent.m_children.Add(t);
            }
            t.localPosition = src.transform.localPosition;
            t.localRotation = src.transform.localRotation;
            t.localScale = src.transform.localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || !Object.IsAlive(c))
                {
                    continue;
                }
                Component copy = dst.CreateComponent(c.GetType());
                map[c] = copy;
                pairs.Add(new KeyValuePair<Component, Component>(c, copy));
            }
            foreach (Transform child in src.transform.m_children)
            {
                CopyTree(child.gameObject, t, map, pairs);
            }
            return dst;
        }

        // The engine's own bookkeeping lives in these classes; their fields are not copied.
        private static bool IsEngineCore(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
                || t == typeof(Transform) || t == typeof(GameObject) || t == typeof(ScriptableObject) || t == typeof(object);
        }

        private static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth)
        {
            for (Type t = src.GetType(); t != null && !IsEngineCore(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Unlike Unity, which copies only public fields and those marked
                    // [SerializeField], this also copies private unmarked fields, so their values
                    // carry into the copy.
                    if (f.IsInitOnly || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    object value;
                    if (TryMap(f.GetValue(src), map, depth, out value))
                    {
                        f.SetValue(dst, value);
                    }
                }
            }
        }

        // Unity's serializer never leaves a serialized field null: a new component has empty strings, empty arrays and
        // lists, and a new instance of each [Serializable] class field.
        internal static void FillSerializedDefaults(object target, int depth)
        {
            for (Type t = target.GetType(); t != null && !IsEngineCore(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || f.GetValue(target) != null)
                    {
                        continue;
                    }
                    Type ft = f.FieldType;
                    if (ft == typeof(string))
                    {
                        f.SetValue(target, string.Empty);
                    }
                    else if (ft.IsArray && ft.GetArrayRank() == 1)
                    {
                        f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
                    }
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
                    {
                        f.SetValue(target, Activator.CreateInstance(ft));
                    }
                    else if (depth < MaxDepth && ft.IsClass && !ft.IsAbstract && ft.IsSerializable && !typeof(Object).IsAssignableFrom(ft)
                        && !typeof(Delegate).IsAssignableFrom(ft) && !typeof(IEnumerable).IsAssignableFrom(ft) && ft.GetConstructor(Type.EmptyTypes) != null)
                    {
                        object value = Activator.CreateInstance(ft);
                        FillSerializedDefaults(value, depth + 1);
                        f.SetValue(target, value);
                    }
                }
            }
        }

        // The copy's value for a field value; false where Unity would not copy it (the copy keeps its own).
        private static bool TryMap(object value, Dictionary<object, object> map, int depth, out object result)
        {
            result = value;
            if (value == null || value is string || value.GetType().IsValueType)
            {
                return true;
            }
            Object o = value as Object;
            if (o != null)
            {
                object mapped;
                if (map.TryGetValue(o, out mapped))
                {
                    result = mapped;
                }
                return true;
            }
            if (depth >= MaxDepth)
            {
                return false;
            }
            Array array = value as Array;
            if (array != null)
            {
                Type et = array.GetType().GetElementType();
                Array copy = Array.CreateInstance(et, array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    object e;
                    if (TryMap(array.GetValue(i), map, depth + 1, out e))
                    {
                        copy.SetValue(e, i);
                    }
                }
                result = copy;
                return true;
            }
            Type vt = value.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(vt);
                foreach (object item in (IList)value)
                {
                    object e;
                    copy.Add(TryMap(item, map, depth + 1, out e) ? e : null);
                }
                result = copy;
                return true;
            }
            if (vt.IsSerializable && vt.IsClass && !typeof(IEnumerable).IsAssignableFrom(vt) && vt.GetConstructor(Type.EmptyTypes) != null)
            {
                object copy = Activator.CreateInstance(vt);
                CopyFields(value, copy, map, depth + 1);
                result = copy;
                return true;
            }
            return false;
        }
    }
}
