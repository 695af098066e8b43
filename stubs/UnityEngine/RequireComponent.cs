// Stand-in for the Unity engine's RequireComponent attribute (UnityEngine): only the members the game calls.
using System;

namespace UnityEngine
{
    // The component type that must sit beside the marked one on its GameObject.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;

        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }
}
