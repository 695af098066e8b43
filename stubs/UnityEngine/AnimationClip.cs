// Stand-in for the Unity engine's legacy AnimationClip (UnityEngine): only the members the game calls.
// A clip holds curves bound to a member of a component (by relative path, component type and member name, e.g.
// "m_maxDistance" or "localPosition.x"); its length is the time of its last key.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        internal sealed class Binding
        {
            internal string m_path;
            internal Type m_type;
            internal string m_property;
            internal AnimationCurve m_curve;
        }

        internal readonly List<Binding> m_bindings = new List<Binding>();

        public float frameRate = 60f;
        public WrapMode wrapMode = WrapMode.Default;

        public AnimationClip() { }

        public float length
        {
            get
            {
                float end = 0f;
                foreach (Binding b in m_bindings)
                {
                    int n = b.m_curve.length;
                    if (n > 0) end = Math.Max(end, b.m_curve[n - 1].time);
                }
                return end;
            }
        }

        // Sets (or, with a null curve, removes) the curve that drives one member.
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve)
        {
            relativePath = relativePath ?? "";
            m_bindings.RemoveAll(b => b.m_path == relativePath && b.m_type == type && b.m_property == propertyName);
            if (curve == null) return;
            Binding nb = new Binding();
            nb.m_path = relativePath;
            nb.m_type = type;
            nb.m_property = propertyName;
            nb.m_curve = curve;
            m_bindings.Add(nb);
        }
    }
}
