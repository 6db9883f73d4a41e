// Stand-in for Unity's engine: the prefab content that the real game's prefab files would hold.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Fills an added script's public object fields as a prefab would: a null field typed as a
    /// component or GameObject gets a new child named after the field, carrying that component (for
    /// a GameObject field, the child itself); each null item of such an array gets a child named
    /// field name + index. Null arrays and empty arrays stay as they are. A script type already
    /// being wired further up the path is left null, which ends recursion.
    /// </summary>
    internal static class PrefabWiring
    {
        private static readonly List<Type> _path = new List<Type>();

        /// <summary>Whether a lookup may add the type: not abstract, not one of the engine's bases.</summary>
        internal static bool CanAdd(Type type)
        {
            return !type.IsAbstract && !type.IsInterface && type != typeof(Component) && type != typeof(Behaviour)
                && type != typeof(MonoBehaviour) && type != typeof(Transform);
        }

        internal static void Wire(MonoBehaviour behaviour)
        {
            Type type = behaviour.GetType();
            _path.Add(type);
            try
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        continue;
                    }
                    if (field.FieldType.IsArray)
                    {
                        WireArray(behaviour, field);
                    }
                    else if (CanWire(field.FieldType) && IsNull(field.GetValue(behaviour)))
                    {
                        field.SetValue(behaviour, MakeChild(behaviour, field.Name, field.FieldType));
                    }
                }
            }
            finally
            {
                _path.RemoveAt(_path.Count - 1);
            }
        }

        private static void WireArray(MonoBehaviour behaviour, FieldInfo field)
        {
            Type itemType = field.FieldType.GetElementType();
            Array items = field.GetValue(behaviour) as Array;
            if (items == null || !CanWire(itemType))
            {
                return;
            }
            for (int i = 0; i < items.Length; i++)
            {
                if (IsNull(items.GetValue(i)))
                {
                    items.SetValue(MakeChild(behaviour, field.Name + i, itemType), i);
                }
            }
        }

        private static bool CanWire(Type type)
        {
            if (type == typeof(GameObject) || type == typeof(Transform))
            {
                return true;
            }
            return typeof(Component).IsAssignableFrom(type) && CanAdd(type) && !_path.Contains(type);
        }

        private static object MakeChild(MonoBehaviour behaviour, string name, Type type)
        {
            GameObject child = new GameObject(name);
            child.transform.parent = behaviour.transform;
            if (type == typeof(GameObject))
            {
                return child;
            }
            if (type == typeof(Transform))
            {
                return child.transform;
            }
            return child.AddComponent(type);
        }

        private static bool IsNull(object value)
        {
            Object obj = value as Object;
            return value == null || (!ReferenceEquals(obj, null) && obj._destroyed);
        }
    }
}
