// Stand-in for the Unity engine's SerializeField attribute (UnityEngine): only the members the game calls.
using System;

namespace UnityEngine
{
    // Marks a non-public field as serialized (and so copied by Instantiate, like public fields).
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }
}
