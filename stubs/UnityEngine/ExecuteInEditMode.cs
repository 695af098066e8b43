// Stand-in for the Unity engine's ExecuteInEditMode attribute (UnityEngine): only the members the game calls.
using System;

namespace UnityEngine
{
    // Lets the script run in the editor too; the player ignores it.
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }
}
