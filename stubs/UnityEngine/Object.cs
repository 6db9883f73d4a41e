// Stand-in for Unity's engine: UnityEngine.Object, the base of everything the engine owns.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Base of engine objects. As in Unity, a destroyed object compares equal to null and converts
    /// to false, so code can test `if (obj)` or `obj == null` after a Destroy.
    /// </summary>
    public class Object
    {
        private string _name = string.Empty;
        internal bool _destroyed;

        public virtual string name
        {
            get { return _name; }
            set { _name = value; }
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        public static bool operator ==(Object left, Object right)
        {
            bool leftNull = IsNull(left);
            bool rightNull = IsNull(right);
            if (leftNull || rightNull)
            {
                return leftNull && rightNull;
            }
            return ReferenceEquals(left, right);
        }

        public static bool operator !=(Object left, Object right)
        {
            return !(left == right);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        private static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj._destroyed;
        }

        /// <summary>
        /// Copies a GameObject with its children, components and serialized fields (a component
        /// gives the matching component of the copied object). The copy is a new scene root.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (ReferenceEquals(original, null))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            if (original is GameObject)
            {
                return Cloner.Clone((GameObject)original);
            }
            if (original is Component)
            {
                Component component = (Component)original;
                GameObject copy = Cloner.Clone(component.gameObject);
                int index = component.gameObject._components.IndexOf(component);
                return copy._components[index];
            }
            Object clone = (Object)original.MemberwiseClone();
            clone._destroyed = false;
            return clone;
        }

        /// <summary>Destroys the object at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            Player.QueueDestroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            Player.DestroyNow(obj);
        }
    }
}
