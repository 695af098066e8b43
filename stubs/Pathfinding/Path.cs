// Stand-in for the A* Pathfinding Project's Path (Pathfinding): one path request of a Seeker and its
// result. vectorPath holds the positions of the grid nodes walked, start to end (empty on error); error
// and errorLog tell why no path was found; IsDone turns true once AstarPath has answered it (or it was
// cancelled by a newer request of its seeker); next links paths in a LockFreeStack.
using System;
using UnityEngine;

namespace Pathfinding
{
    public class Path
    {
        public Vector3[] vectorPath = new Vector3[0];
        public bool error;
        public string errorLog = "";
        public Path next;

        internal Vector3 m_start;
        internal Vector3 m_end;
        internal Seeker m_seeker;
        internal Action<Path> m_callback;
        internal bool m_done;

        public bool IsDone()
        {
            return m_done;
        }

        internal void Fail(string log)
        {
            error = true;
            errorLog = log;
        }
    }
}
