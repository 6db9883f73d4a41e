// Stand-in for Unity's engine: UnityEngine.SerializeField, marking a private field that a copy keeps.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
