// Stand-in for the Unity engine's RPC attribute (UnityEngine): marks a method NetworkView.RPC may call.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class RPC : Attribute
    {
    }
}
