// Stand-in for the Unity engine's AnimationCurve (UnityEngine): only the members the game calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Keys sorted by time; between two keys the value follows a cubic Hermite spline set by the
    // out-tangent of the first and the in-tangent of the second; outside the keys it holds the
    // first / last key's value. Serialized like Unity's: a new component's curve field holds an empty curve, and
    // Instantiate copies the keys.
    [Serializable]
    public sealed class AnimationCurve
    {
        List<Keyframe> m_keys = new List<Keyframe>();

        public AnimationCurve()
        {
        }

        public AnimationCurve(params Keyframe[] keys)
        {
            if (keys != null)
            {
                foreach (Keyframe k in keys)
                {
                    AddKey(k);
                }
            }
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            if (timeStart == timeEnd)
            {
                return new AnimationCurve(new Keyframe(timeStart, valueStart));
            }
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            if (timeStart == timeEnd)
            {
                return new AnimationCurve(new Keyframe(timeStart, valueStart));
            }
            float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }

        public Keyframe this[int index] { get { return m_keys[index]; } }

        public int length { get { return m_keys.Count; } }

        // A copy of the keys.
        public Keyframe[] keys { get { return m_keys.ToArray(); } }

        // What the curve does after its last key: it holds the last value.
        public WrapMode postWrapMode { get { return WrapMode.ClampForever; } }

        // Inserts the key in time order and returns its index; -1 (and nothing added) when a key
        // already sits at that time.
        public int AddKey(Keyframe key)
        {
            int i = 0;
            while (i < m_keys.Count && m_keys[i].time < key.time)
            {
                i++;
            }
            if (i < m_keys.Count && m_keys[i].time == key.time)
            {
                return -1;
            }
            m_keys.Insert(i, key);
            return i;
        }

        // Adds a key whose tangents are smoothed from its neighbours.
        public int AddKey(float time, float value)
        {
            int i = AddKey(new Keyframe(time, value));
            if (i >= 0)
            {
                SmoothTangents(i, 0f);
            }
            return i;
        }

        // Replaces the key at index with key and returns its new index. When another key already
        // sits at key's time, the moved key keeps the old key's time instead.
        public int MoveKey(int index, Keyframe key)
        {
            Keyframe old = m_keys[index];
            m_keys.RemoveAt(index);
            for (int i = 0; i < m_keys.Count; i++)
            {
                if (m_keys[i].time == key.time)
                {
                    key = new Keyframe(old.time, key.value, key.inTangent, key.outTangent);
                    break;
                }
            }
            return AddKey(key);
        }

        // Sets the key's in and out tangents to one slope: at an end key the slope towards its
        // neighbour; inside, the slopes to the previous and next key mixed by weight (0 = average,
        // 1 = previous only, -1 = next only).
        public void SmoothTangents(int index, float weight)
        {
            if (m_keys.Count < 2 || index < 0 || index >= m_keys.Count)
            {
                return;
            }
            Keyframe key = m_keys[index];
            float slope;
            if (index == 0)
            {
                slope = Slope(key, m_keys[1]);
            }
            else if (index == m_keys.Count - 1)
            {
                slope = Slope(m_keys[index - 1], key);
            }
            else
            {
                float before = Slope(m_keys[index - 1], key);
                float after = Slope(key, m_keys[index + 1]);
                slope = (1f + weight) * 0.5f * before + (1f - weight) * 0.5f * after;
            }
            m_keys[index] = new Keyframe(key.time, key.value, slope, slope);
        }

        public float Evaluate(float time)
        {
            int count = m_keys.Count;
            if (count == 0)
            {
                return 0f;
            }
            if (count == 1 || time <= m_keys[0].time)
            {
                return m_keys[0].value;
            }
            if (time >= m_keys[count - 1].time)
            {
                return m_keys[count - 1].value;
            }
            int i = 1;
            while (m_keys[i].time < time)
            {
                i++;
            }
            Keyframe k0 = m_keys[i - 1];
            Keyframe k1 = m_keys[i];
            float dt = k1.time - k0.time;
            if (float.IsInfinity(k0.outTangent) || float.IsInfinity(k1.inTangent))
            {
                // An infinite tangent makes a step: the value holds until the next key.
                return k0.value;
            }
            float t = (time - k0.time) / dt;
            float t2 = t * t;
            float t3 = t2 * t;
            float h00 = 2f * t3 - 3f * t2 + 1f;
            float h10 = t3 - 2f * t2 + t;
            float h01 = -2f * t3 + 3f * t2;
            float h11 = t3 - t2;
            return h00 * k0.value + h10 * dt * k0.outTangent + h01 * k1.value + h11 * dt * k1.inTangent;
        }

        static float Slope(Keyframe a, Keyframe b)
        {
            float dx = b.time - a.time;
            return dx != 0f ? (b.value - a.value) / dx : 0f;
        }
    }
}
