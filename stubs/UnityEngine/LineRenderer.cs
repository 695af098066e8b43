// Stand-in for the Unity engine's LineRenderer (UnityEngine): only the members the game calls. Keeps only the line's
// point count (to check SetPosition's index); draws nothing.
using System;

namespace UnityEngine
{
    public class LineRenderer : Renderer
    {
        private int m_count = 2;

        public void SetVertexCount(int count)
        {
            m_count = Math.Max(count, 0);
        }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= m_count) throw new IndexOutOfRangeException("LineRenderer.SetPosition index out of bounds!");
        }

        public void SetWidth(float start, float end)
        {
        }
    }
}
