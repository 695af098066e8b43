// Stand-in for the A* Pathfinding Project's AstarPath (a MonoBehaviour, global namespace): the scene's
// pathfinder. On Awake it becomes AstarPath.active and scans; Scan (re)lays the grid over the level's
// colliders (see NavGraph.cs; Scan runs to the end at once, so isScanning is true only during it).
// Seekers queue their requests here; LateUpdate answers every queued request of the frame (A* search on
// the grid from the walkable node nearest the start to the walkable node nearest the end) and hands each
// result to its seeker. So a path asked for in a frame's Update or coroutines calls back at the end of
// that frame, one asked for later in the frame calls back in the next frame.
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

public class AstarPath : MonoBehaviour
{
    public static AstarPath active;

    public AstarData astarData = new AstarData();
    public bool isScanning;

    private readonly List<Path> m_queue = new List<Path>();

    private void Awake()
    {
        active = this;
        Scan();
    }

    private void OnDestroy()
    {
        if (active == this)
        {
            active = null;
        }
    }

    public void Scan()
    {
        isScanning = true;
        try
        {
            astarData.gridGraph.Scan(transform.position);
        }
        finally
        {
            isScanning = false;
        }
    }

    public NNInfo GetNearest(Vector3 position)
    {
        return new NNInfo(astarData.gridGraph.GetNearest(position, null));
    }

    public NNInfo GetNearest(Vector3 position, NNConstraint constraint, Node hint)
    {
        return new NNInfo(astarData.gridGraph.GetNearest(position, constraint));
    }

    public static bool IsPathPossible(Node n1, Node n2)
    {
        return GraphUpdateUtilities.IsPathPossible(n1, n2);
    }

    internal void Queue(Path p)
    {
        m_queue.Add(p);
    }

    private void LateUpdate()
    {
        Path[] paths = m_queue.ToArray();
        m_queue.Clear();
        foreach (Path p in paths)
        {
            if (p.IsDone())
            {
                continue;
            }
            Calculate(p);
            p.m_seeker.Deliver(p);
        }
    }

    private void Calculate(Path p)
    {
        GridGraph graph = astarData.gridGraph;
        if (!graph.IsScanned)
        {
            p.Fail("The graph has not been scanned");
            return;
        }
        Node start = graph.GetNearest(p.m_start, NNConstraint.Default);
        Node end = graph.GetNearest(p.m_end, NNConstraint.Default);
        if (start == null || end == null)
        {
            p.Fail("No walkable node near the start or the end");
            return;
        }
        Vector3[] points = GraphUpdateUtilities.IsPathPossible(start, end) ? graph.Search(start, end) : null;
        if (points == null)
        {
            p.Fail("Searched all reachable nodes, but could not find the target");
            return;
        }
        p.vectorPath = points;
    }
}
