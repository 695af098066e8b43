// Stand-in for the Unity engine's AddComponentMenu attribute (UnityEngine): only the members the game calls.
using System;

namespace UnityEngine
{
    // Editor menu placement of a component; nothing reads it at run time.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
