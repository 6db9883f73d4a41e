// Stand-in for Unity's engine: UnityEngine.Component.
namespace UnityEngine
{
    /// <summary>A part of a GameObject; lookups and the name forward to the object.</summary>
    public class Component : Object
    {
        internal GameObject _gameObject;

        public GameObject gameObject
        {
            get { return _gameObject; }
        }

        public Transform transform
        {
            get { return _gameObject.transform; }
        }

        public override string name
        {
            get { return _gameObject.name; }
            set { _gameObject.name = value; }
        }

        /// <summary>
        /// A component the object lacks is added here, where Unity's GetComponent returns null.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            return _gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            return _gameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
        {
            return _gameObject.GetComponentsInChildren<T>(includeInactive);
        }
    }
}
