// Stand-in for the Unity engine's HideInInspector attribute (UnityEngine): only the members the game calls.
using System;

namespace UnityEngine
{
    // Editor-only marker: the field is serialized but not shown; nothing reads it at run time.
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
