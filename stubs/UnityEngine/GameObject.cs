// Stand-in for Unity's engine: UnityEngine.GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A scene object: a Transform plus components. There are no prefab files, so a lookup of a
    /// component the object lacks adds it (the placeholder prefab holds whatever the code looks
    /// up), and an added MonoBehaviour gets its public object fields wired to new children.
    /// </summary>
    public sealed class GameObject : Object
    {
        private readonly Transform _transform;
        internal readonly List<Component> _components = new List<Component>();
        internal bool _activeSelf = true;
        // Set on a prefab loaded from Resources: it and its children stay out of the scene.
        internal bool _template;
        private int _layer;

        public GameObject(string name)
        {
            this.name = name;
            _transform = new Transform();
            _transform._gameObject = this;
            _components.Add(_transform);
            Player.Register(this);
        }

        public Transform transform
        {
            get { return _transform; }
        }

        /// <summary>The object itself, as Unity has it.</summary>
        public GameObject gameObject
        {
            get { return this; }
        }

        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        public bool activeSelf
        {
            get { return _activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (!_activeSelf || _destroyed)
                {
                    return false;
                }
                Transform parent = _transform.parent;
                if (ReferenceEquals(parent, null))
                {
                    return !_template;
                }
                return parent.gameObject.activeInHierarchy;
            }
        }

        /// <summary>Looked up like any component, so a missing collider is added.</summary>
        public Collider collider
        {
            get { return GetComponent<Collider>(); }
        }

        public void SetActive(bool value)
        {
            if (_activeSelf == value)
            {
                return;
            }
            _activeSelf = value;
            if (value && activeInHierarchy)
            {
                AwakeTree(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = Attach(type);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                PrefabWiring.Wire(behaviour);
                if (activeInHierarchy)
                {
                    behaviour.RunAwake();
                }
            }
            return component;
        }

        /// <summary>The first component of type T, added when there is none.</summary>
        public T GetComponent<T>() where T : Component
        {
            Component found = Find(typeof(T));
            if (ReferenceEquals(found, null))
            {
                found = AddIfPossible(typeof(T));
            }
            return (T)found;
        }

        /// <summary>
        /// The first T on an active object, this one or below it, as Unity looks; when there is
        /// none it is added to this object.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            Component found = FindInChildren(this, typeof(T));
            if (ReferenceEquals(found, null))
            {
                found = AddIfPossible(typeof(T));
            }
            return (T)found;
        }

        /// <summary>Every T on this object and below it; nothing is added.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
        {
            List<T> result = new List<T>();
            if (includeInactive || activeInHierarchy)
            {
                Collect(this, includeInactive, result);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Calls the named method on every MonoBehaviour of this object that has one, as NGUI's
        /// input does: the host clicks with SendMessage("OnClick"), presses with
        /// SendMessage("OnPress", true) and drags with SendMessage("OnDrag", delta).
        /// </summary>
        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in _components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && !behaviour._destroyed)
                {
                    behaviour.Call(methodName, value);
                }
            }
        }

        internal Component Attach(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component._gameObject = this;
            _components.Add(component);
            if (component is MonoBehaviour)
            {
                Player.Register((MonoBehaviour)component);
            }
            return component;
        }

        /// <summary>Runs Awake on every behaviour not yet awake in the active part of the tree.</summary>
        internal static void AwakeTree(GameObject obj)
        {
            foreach (Component component in obj._components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null && !behaviour._awoken && obj.activeInHierarchy)
                {
                    behaviour.RunAwake();
                }
            }
            for (int i = 0; i < obj._transform.childCount; i++)
            {
                GameObject child = obj._transform.GetChild(i).gameObject;
                if (child._activeSelf)
                {
                    AwakeTree(child);
                }
            }
        }

        private Component Find(Type type)
        {
            foreach (Component component in _components)
            {
                if (type.IsInstanceOfType(component) && !component._destroyed)
                {
                    return component;
                }
            }
            return null;
        }

        private Component AddIfPossible(Type type)
        {
            if (!PrefabWiring.CanAdd(type))
            {
                return null;
            }
            return AddComponent(type);
        }

        private static Component FindInChildren(GameObject obj, Type type)
        {
            if (!obj.activeInHierarchy)
            {
                return null;
            }
            Component found = obj.Find(type);
            if (!ReferenceEquals(found, null))
            {
                return found;
            }
            for (int i = 0; i < obj._transform.childCount; i++)
            {
                found = FindInChildren(obj._transform.GetChild(i).gameObject, type);
                if (!ReferenceEquals(found, null))
                {
                    return found;
                }
            }
            return null;
        }

        private static void Collect<T>(GameObject obj, bool includeInactive, List<T> result) where T : Component
        {
            foreach (Component component in obj._components)
            {
                if (component is T && !component._destroyed)
                {
                    result.Add((T)component);
                }
            }
            for (int i = 0; i < obj._transform.childCount; i++)
            {
                GameObject child = obj._transform.GetChild(i).gameObject;
                if (includeInactive || child._activeSelf)
                {
                    Collect(child, includeInactive, result);
                }
            }
        }
    }
}
