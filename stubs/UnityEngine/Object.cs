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
        /// Copies a GameObject (the only thing the game copies) with its children, components and
        /// serialized fields. The copy is a new scene root.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (ReferenceEquals(original, null))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            return Cloner.Clone((GameObject)original);
        }

        /// <summary>Destroys the object at the end of the current frame.</summary>
        public static void Destroy(Object obj)
        {
            Player.QueueDestroy(obj);
        }
    }
}
