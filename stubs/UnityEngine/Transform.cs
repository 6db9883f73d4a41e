// Stand-in for Unity's engine: UnityEngine.Transform.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Place in the hierarchy and local placement. Re-parenting keeps the local values (Unity
    /// would keep the world position; the game resets the local values after each re-parent).
    /// World values ignore rotation, which the game never sets to anything but identity.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        private Transform _parent;
        private readonly List<Transform> _children = new List<Transform>();
        private Vector3 _localPosition = Vector3.zero;
        private Vector3 _localScale = Vector3.one;
        private Quaternion _localRotation = Quaternion.identity;

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return _parent; }
            set
            {
                SetParentRaw(value);
                if (gameObject.activeInHierarchy)
                {
                    GameObject.AwakeTree(gameObject);
                }
            }
        }

        public int childCount
        {
            get { return _children.Count; }
        }

        public Vector3 localPosition
        {
            get { return _localPosition; }
            set { _localPosition = value; }
        }

        public Vector3 localScale
        {
            get { return _localScale; }
            set { _localScale = value; }
        }

        public Quaternion localRotation
        {
            get { return _localRotation; }
            set { _localRotation = value; }
        }

        public Vector3 lossyScale
        {
            get
            {
                if (ReferenceEquals(_parent, null))
                {
                    return _localScale;
                }
                return Vector3.Scale(_parent.lossyScale, _localScale);
            }
        }

        public Vector3 position
        {
            get
            {
                if (ReferenceEquals(_parent, null))
                {
                    return _localPosition;
                }
                return _parent.position + Vector3.Scale(_parent.lossyScale, _localPosition);
            }
            set
            {
                if (ReferenceEquals(_parent, null))
                {
                    _localPosition = value;
                    return;
                }
                Vector3 scale = _parent.lossyScale;
                Vector3 offset = value - _parent.position;
                _localPosition = new Vector3(Divide(offset.x, scale.x), Divide(offset.y, scale.y), Divide(offset.z, scale.z));
            }
        }

        public Transform GetChild(int index)
        {
            return _children[index];
        }

        /// <summary>Enumerates a copy of the child list, so children may be moved meanwhile.</summary>
        public IEnumerator GetEnumerator()
        {
            // Unity's own Transform enumerator walks the live children by index, so re-parenting a
            // child mid-loop skips the next one there; this copy skips none.
            return _children.ToArray().GetEnumerator();
        }

        internal void SetParentRaw(Transform value)
        {
            if (ReferenceEquals(_parent, value))
            {
                return;
            }
            if (!ReferenceEquals(_parent, null))
            {
                _parent._children.Remove(this);
            }
            _parent = value;
            if (!ReferenceEquals(value, null))
            {
                value._children.Add(this);
            }
        }

        private static float Divide(float value, float by)
        {
            return by == 0f ? value : value / by;
        }
    }
}
