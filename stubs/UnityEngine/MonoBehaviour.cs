// Stand-in for Unity's engine: UnityEngine.MonoBehaviour and its message calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A script. As in Unity, Awake, Start, Update, LateUpdate and OnDestroy are found by name
    /// (public or private) and called by the player; an exception is logged and the frame goes on.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> _methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        internal bool _awoken;
        internal bool _started;

        internal void RunAwake()
        {
            _awoken = true;
            Call("Awake", null);
        }

        /// <summary>Calls the named method if this script has one; value is its only argument, if any.</summary>
        internal void Call(string methodName, object value)
        {
            MethodInfo method = FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (method == null)
            {
                return;
            }
            object[] arguments = method.GetParameters().Length == 0 ? null : new object[] { value };
            try
            {
                method.Invoke(this, arguments);
            }
            catch (TargetInvocationException exception)
            {
                Debug.LogError(exception.InnerException.ToString());
            }
        }

        /// <summary>The method of that name taking `arity` arguments (0 or 1), or null.</summary>
        private static MethodInfo FindMethod(Type type, string methodName, int arity)
        {
            Dictionary<string, MethodInfo> byName;
            if (!_methods.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo>();
                _methods.Add(type, byName);
            }
            MethodInfo method;
            string key = methodName + "/" + arity;
            if (byName.TryGetValue(key, out method))
            {
                return method;
            }
            // Private methods of base classes are not returned for the derived type, so each level
            // is asked in turn, most derived first.
            for (Type level = type; level != null && level != typeof(MonoBehaviour) && method == null; level = level.BaseType)
            {
                foreach (MethodInfo candidate in level.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (candidate.Name == methodName && candidate.GetParameters().Length == arity && !candidate.IsGenericMethod)
                    {
                        method = candidate;
                        break;
                    }
                }
            }
            byName.Add(key, method);
            return method;
        }
    }
}
