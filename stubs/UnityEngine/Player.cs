// Stand-in for Unity's engine: the player's scene and frame loop, driven by the host or a test.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// The scene and its frames. Tick runs one frame: Start for behaviours not yet started, then
    /// Update on all, LateUpdate on all (each only while enabled and active in the hierarchy),
    /// then the Destroys asked for so far.
    /// </summary>
    public static class Player
    {
        // Every live GameObject and MonoBehaviour, in creation order.
        private static readonly List<GameObject> _objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
        private static readonly List<Object> _pendingDestroys = new List<Object>();

        /// <summary>The scene's root GameObjects (no parent; prefabs excluded), in creation order.</summary>
        public static GameObject[] Roots
        {
            get
            {
                List<GameObject> roots = new List<GameObject>();
                foreach (GameObject obj in _objects)
                {
                    if (!obj._destroyed && !obj._template && ReferenceEquals(obj.transform.parent, null))
                    {
                        roots.Add(obj);
                    }
                }
                return roots.ToArray();
            }
        }

        public static void Tick()
        {
            MonoBehaviour[] behaviours = _behaviours.ToArray();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour._started && IsRunning(behaviour))
                {
                    behaviour._started = true;
                    behaviour.Call("Start", null);
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour._started && IsRunning(behaviour))
                {
                    behaviour.Call("Update", null);
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour._started && IsRunning(behaviour))
                {
                    behaviour.Call("LateUpdate", null);
                }
            }
            while (_pendingDestroys.Count > 0)
            {
                Object obj = _pendingDestroys[0];
                _pendingDestroys.RemoveAt(0);
                DestroyNow(obj);
            }
            _objects.RemoveAll(IsDestroyed);
            _behaviours.RemoveAll(IsDestroyed);
        }

        /// <summary>Destroys every object at once (OnDestroy runs) and empties the scene.</summary>
        public static void Reset()
        {
            _pendingDestroys.Clear();
            foreach (GameObject obj in _objects.ToArray())
            {
                if (ReferenceEquals(obj.transform.parent, null))
                {
                    DestroyNow(obj);
                }
            }
            _objects.Clear();
            _behaviours.Clear();
            _pendingDestroys.Clear();
        }

        internal static void Register(GameObject obj)
        {
            _objects.Add(obj);
        }

        internal static void Register(MonoBehaviour behaviour)
        {
            _behaviours.Add(behaviour);
        }

        internal static void QueueDestroy(Object obj)
        {
            if (!ReferenceEquals(obj, null) && !obj._destroyed && !_pendingDestroys.Contains(obj))
            {
                _pendingDestroys.Add(obj);
            }
        }

        /// <summary>
        /// A GameObject leaves its parent, then OnDestroy runs on its awake behaviours and its
        /// children's, and all of it becomes null. A component is removed from its object.
        /// </summary>
        private static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj._destroyed)
            {
                return;
            }
            GameObject gameObject = obj as GameObject;
            if (!ReferenceEquals(gameObject, null))
            {
                gameObject.transform.SetParentRaw(null);
                DestroyTree(gameObject);
                return;
            }
            Component component = obj as Component;
            if (!ReferenceEquals(component, null))
            {
                if (component is Transform)
                {
                    Debug.LogError("Destroying the transform component is not allowed.");
                    return;
                }
                component.gameObject._components.Remove(component);
                DestroyComponent(component);
                return;
            }
            obj._destroyed = true;
        }

        private static void DestroyTree(GameObject obj)
        {
            foreach (Component component in obj._components.ToArray())
            {
                DestroyComponent(component);
            }
            for (int i = 0; i < obj.transform.childCount; i++)
            {
                DestroyTree(obj.transform.GetChild(i).gameObject);
            }
            obj._destroyed = true;
        }

        private static void DestroyComponent(Component component)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (!ReferenceEquals(behaviour, null) && behaviour._awoken && !behaviour._destroyed)
            {
                behaviour.Call("OnDestroy", null);
            }
            component._destroyed = true;
        }

        private static bool IsRunning(MonoBehaviour behaviour)
        {
            return !behaviour._destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        private static bool IsDestroyed(Object obj)
        {
            return obj._destroyed;
        }
    }
}
