// Stand-in for Unity's engine: the copying behind Object.Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Copies a hierarchy as Unity does: objects, components and what Unity serializes (public and
    /// [SerializeField] fields, not delegates, statics, readonly or [NonSerialized] ones). A
    /// reference into the copied hierarchy is pointed at its copy; arrays are copied, other
    /// class values are shared. Awake runs once the whole copy is built.
    /// </summary>
    internal static class Cloner
    {
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component && !(pair.Key is Transform))
                {
                    CopyFields((Component)pair.Key, (Component)pair.Value, map);
                }
            }
            if (copy.activeInHierarchy)
            {
                GameObject.AwakeTree(copy);
            }
            return copy;
        }

        private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.layer = source.layer;
            copy._activeSelf = source._activeSelf;
            if (!ReferenceEquals(parent, null))
            {
                copy.transform.SetParentRaw(parent);
            }
            // The copy's root takes the source's local position and rotation even when the source
            // has a parent, whereas Unity's Instantiate places the root clone at the source's
            // world position and rotation.
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.localRotation = source.transform.localRotation;
            map.Add(source, copy);
            map.Add(source.transform, copy.transform);
            foreach (Component component in source._components)
            {
                if (component is Transform || component._destroyed)
                {
                    continue;
                }
                Component added = copy.Attach(component.GetType());
                if (component is Behaviour)
                {
                    ((Behaviour)added).enabled = ((Behaviour)component).enabled;
                }
                map.Add(component, added);
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                CopyTree(source.transform.GetChild(i).gameObject, copy.transform, map);
            }
            return copy;
        }

        private static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
        {
            for (Type level = source.GetType(); level != typeof(MonoBehaviour) && level != typeof(Behaviour) && level != typeof(Component); level = level.BaseType)
            {
                foreach (FieldInfo field in level.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                    if (!serialized || field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(field.FieldType))
                    {
                        continue;
                    }
                    field.SetValue(copy, Remap(field.GetValue(source), map));
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value == null)
            {
                return null;
            }
            Object obj = value as Object;
            if (!ReferenceEquals(obj, null))
            {
                Object mapped;
                return map.TryGetValue(obj, out mapped) ? mapped : obj;
            }
            Array array = value as Array;
            if (array != null)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Remap(array.GetValue(i), map), i);
                }
                return copy;
            }
            // Lists and other class objects come back as the same instance, whereas Unity copies a
            // List or a [Serializable] class field by value; only arrays get a new instance here.
            return value;
        }
    }
}
