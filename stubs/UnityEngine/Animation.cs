// Stand-in for the Unity engine's legacy Animation component (UnityEngine): only the members the game calls.
// It keeps one AnimationState per clip added to it. Playing states advance with the frame loop (time += deltaTime *
// speed, weights fade linearly); a state that does not loop stops (and rewinds) once its length has passed. Each frame
// the playing states' curves set the members they are bound to, lowest layer first.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        private readonly List<AnimationState> m_states = new List<AnimationState>();

        public AnimationClip clip;
        public WrapMode wrapMode = WrapMode.Default;

        public AnimationState this[string name]
        {
            get { return Find(name); }
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in m_states) if (s.enabled) return true;
                return false;
            }
        }

        private AnimationState Find(string name)
        {
            foreach (AnimationState s in m_states) if (s.name == name) return s;
            return null;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) return;
            RemoveClip(newName);
            m_states.Add(new AnimationState(clip, newName));
        }

        public void RemoveClip(string clipName)
        {
            m_states.RemoveAll(s => s.name == clipName);
        }

        public AnimationClip GetClip(string name)
        {
            AnimationState s = Find(name);
            return s != null ? s.clip : null;
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = Find(name);
            return s != null && s.enabled;
        }

        public bool Play(string animation)
        {
            return Play(animation, PlayMode.StopSameLayer);
        }

        // Starts the state at once at full weight and stops the others of its layer (or all); a state already playing
        // is not rewound. False when there is no such clip.
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = Find(animation);
            if (state == null) return false;
            foreach (AnimationState s in m_states)
                if (s != state && (mode == PlayMode.StopAll || s.layer == state.layer)) StopState(s);
            state.enabled = true;
            state.weight = 1f;
            state.m_fading = false;
            state.m_stopWhenFaded = false;
            return true;
        }

        // Fades the state in to full weight over fadeLength while the others of its layer (or all) fade out and stop.
        public void CrossFade(string animation, float fadeLength, PlayMode mode)
        {
            AnimationState state = Find(animation);
            if (state == null) return;
            foreach (AnimationState s in m_states)
                if (s != state && s.enabled && (mode == PlayMode.StopAll || s.layer == state.layer)) FadeTo(s, 0f, fadeLength, true);
            if (!state.enabled)
            {
                state.enabled = true;
                state.weight = 0f;
            }
            FadeTo(state, 1f, fadeLength, false);
        }

        // Fades the state's weight towards targetWeight over fadeLength; other states are not affected.
        public void Blend(string animation, float targetWeight, float fadeLength)
        {
            AnimationState state = Find(animation);
            if (state == null) return;
            if (!state.enabled)
            {
                state.enabled = true;
                state.weight = 0f;
            }
            FadeTo(state, targetWeight, fadeLength, false);
        }

        public void Stop()
        {
            foreach (AnimationState s in m_states) StopState(s);
        }

        public void Stop(string name)
        {
            AnimationState s = Find(name);
            if (s != null) StopState(s);
        }

        private static void StopState(AnimationState s)
        {
            s.enabled = false;
            s.time = 0f;
            s.m_fading = false;
            s.m_stopWhenFaded = false;
        }

        private static void FadeTo(AnimationState s, float target, float fadeLength, bool stopWhenFaded)
        {
            if (fadeLength <= 0f)
            {
                s.weight = target;
                s.m_fading = false;
                if (stopWhenFaded && target <= 0f) StopState(s);
                return;
            }
            s.m_fading = true;
            s.m_fadeTarget = target;
            s.m_fadeSpeed = Math.Abs(target - s.weight) / fadeLength;
            s.m_stopWhenFaded = stopWhenFaded;
        }

        private WrapMode EffectiveWrap(AnimationState s)
        {
            if (s.wrapMode != WrapMode.Default) return s.wrapMode;
            if (wrapMode != WrapMode.Default) return wrapMode;
            return WrapMode.Once;
        }

        // One frame of dt seconds: advance, stop finished states, then apply the curves.
        internal void Advance(float dt)
        {
            List<KeyValuePair<AnimationState, float>> samples = new List<KeyValuePair<AnimationState, float>>();
            foreach (AnimationState s in m_states.ToArray())
            {
                if (!s.enabled) continue;
                s.time += dt * s.speed;
                if (s.m_fading)
                {
                    float step = s.m_fadeSpeed * dt;
                    if (Math.Abs(s.m_fadeTarget - s.weight) <= step)
                    {
                        s.weight = s.m_fadeTarget;
                        s.m_fading = false;
                        if (s.m_stopWhenFaded && s.weight <= 0f)
                        {
                            StopState(s);
                            continue;
                        }
                    }
                    else
                    {
                        s.weight += s.weight < s.m_fadeTarget ? step : -step;
                    }
                }

                float length = s.length;
                float at = s.time;
                WrapMode mode = EffectiveWrap(s);
                if (mode == WrapMode.Loop)
                {
                    at = length > 0f ? Repeat(s.time, length) : 0f;
                }
                else if (mode == WrapMode.PingPong)
                {
                    at = length > 0f ? length - Math.Abs(Repeat(s.time, 2f * length) - length) : 0f;
                }
                else
                {
                    at = Math.Min(Math.Max(s.time, 0f), length);
                    if (mode != WrapMode.ClampForever && (s.speed >= 0f ? s.time >= length : s.time <= 0f))
                    {
                        // The last pose is applied, then the state stops and rewinds.
                        if (s.weight > 0f) samples.Add(new KeyValuePair<AnimationState, float>(s, at));
                        StopState(s);
                        continue;
                    }
                }
                if (s.weight > 0f) samples.Add(new KeyValuePair<AnimationState, float>(s, at));
            }
            // Each sampled state then writes its curve values outright: states run in layer order,
            // and List.Sort is not stable, so a state overwrites the states sampled before it.
            // Weight only decides whether a state is sampled at all; any weight above zero counts,
            // so a state at weight 0.1 sets its full values. blendMode is never read. This differs
            // from Unity, which mixes the states of a layer by their weights and adds Additive
            // states on top.
            samples.Sort((a, b) => a.Key.layer.CompareTo(b.Key.layer));
            foreach (KeyValuePair<AnimationState, float> p in samples) Apply(p.Key.clip, p.Value);
        }

        private static float Repeat(float t, float length)
        {
            float r = Mathf.Repeat(t, length);
            return r < 0f ? 0f : r;
        }

        private void Apply(AnimationClip clip, float at)
        {
            foreach (AnimationClip.Binding b in clip.m_bindings.ToArray())
            {
                Transform t = string.IsNullOrEmpty(b.m_path) ? transform : transform.Find(b.m_path);
                if (t == null) continue;
                object target = b.m_type == typeof(GameObject) ? (object)t.gameObject : t.GetComponent(b.m_type);
                if (target == null || (target is Object && !(Object)target)) continue;
                SetMember(target, b.m_property.Split('.'), 0, b.m_curve.Evaluate(at));
            }
        }

        // Sets a float member (a field or property, possibly inside a struct member: "localPosition.x"); returns the
        // updated object so structs can be written back.
        private static object SetMember(object target, string[] path, int index, float value)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            Type type = target.GetType();
            FieldInfo field = null;
            PropertyInfo prop = null;
            for (Type t = type; t != null && field == null && prop == null; t = t.BaseType)
            {
                field = t.GetField(path[index], flags | BindingFlags.DeclaredOnly);
                if (field == null) prop = t.GetProperty(path[index], flags | BindingFlags.DeclaredOnly);
            }
            if (field == null && (prop == null || !prop.CanRead || !prop.CanWrite)) return target;
            Type memberType = field != null ? field.FieldType : prop.PropertyType;
            object newValue;
            if (index == path.Length - 1)
            {
                if (memberType == typeof(float)) newValue = value;
                else if (memberType == typeof(bool)) newValue = value > 0.5f;
                else if (memberType == typeof(int)) newValue = (int)Math.Round(value);
                else return target;
            }
            else
            {
                object inner = field != null ? field.GetValue(target) : prop.GetValue(target, null);
                if (inner == null) return target;
                newValue = SetMember(inner, path, index + 1, value);
            }
            if (field != null) field.SetValue(target, newValue);
            else prop.SetValue(target, newValue, null);
            return target;
        }
    }
}
