// Stand-in for the Unity engine's LineRenderer (UnityEngine): only the members the game calls. Keeps the line's
// points and widths; draws nothing.
using System;

namespace UnityEngine
{
    public class LineRenderer : Renderer
    {
        private Vector3[] m_positions = new Vector3[2];
        private float m_startWidth = 1f;
        private float m_endWidth = 1f;

        public void SetVertexCount(int count)
        {
            Array.Resize(ref m_positions, Math.Max(count, 0));
        }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_positions.Length) throw new IndexOutOfRangeException("LineRenderer.SetPosition index out of bounds!");
            m_positions[index] = position;
        }

        public void SetWidth(float start, float end)
        {
            m_startWidth = start;
            m_endWidth = end;
        }
    }
}
