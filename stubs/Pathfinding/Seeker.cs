// Stand-in for the A* Pathfinding Project's Seeker (a MonoBehaviour, global namespace): asks
// AstarPath.active for paths (see AstarPath.cs for when they are answered) and hands each result on.
// A new request cancels the seeker's unanswered one (which never calls back). With a callback, the
// callback gets the Path. Without one, the seeker sends the result to its object's behaviours, as the
// game's brains expect: PathComplete(Vector3[] vectorPath), or PathError() when no path was found (each
// behaviour that has such a method, public or not; none is needed). With no AstarPath in the scene the
// request fails at once. The callback is an Action<Path> (the game passes method groups, which also fit
// the game's own OnPathDelegate, a type this assembly cannot see).
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Pathfinding;
using UnityEngine;

public class Seeker : MonoBehaviour
{
    private Path m_path;

    public Path StartPath(Vector3 start, Vector3 end)
    {
        return StartPath(start, end, null);
    }

    public Path StartPath(Vector3 start, Vector3 end, Action<Path> callback)
    {
        if (m_path != null && !m_path.IsDone())
        {
            m_path.Fail("Canceled: the seeker asked for a newer path");
            m_path.m_done = true;
        }
        Path p = new Path();
        p.m_start = start;
        p.m_end = end;
        p.m_seeker = this;
        p.m_callback = callback;
        m_path = p;

        AstarPath astar = AstarPath.active;
        if (astar == null)
        {
            p.Fail("No AstarPath object in the scene");
            Deliver(p);
        }
        else
        {
            astar.Queue(p);
        }
        return p;
    }

    public bool IsDone()
    {
        return m_path == null || m_path.IsDone();
    }

    internal void Deliver(Path p)
    {
        p.m_done = true;
        if (this == null)
        {
            return;
        }
        if (p.m_callback != null)
        {
            p.m_callback(p);
        }
        else
        {
            Send(p.error ? "PathError" : "PathComplete", p.vectorPath);
        }
    }

    private void Send(string name, Vector3[] vectorPath)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
        {
            for (Type t = behaviour.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(flags))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (m.Name != name || ps.Length > 1 || (ps.Length == 1 && !ps[0].ParameterType.IsAssignableFrom(typeof(Vector3[]))))
                    {
                        continue;
                    }
                    try
                    {
                        m.Invoke(behaviour, ps.Length == 0 ? null : new object[] { vectorPath });
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    goto nextBehaviour;
                }
            }
        nextBehaviour:;
        }
    }
}
