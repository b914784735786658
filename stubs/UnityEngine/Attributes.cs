// Stands in for Unity's inspector attributes (only HideInInspector is used).
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
