/*
 * Turns timed points and forward vectors into three AnimationCurves, one each for x, y and z over
 * time, and samples them by time or by a fraction of the last time. At runtime Awake builds the
 * curves from the serialized arrays. While m_editing is set, every query and gizmo rebuilds them
 * from child CPathNode objects sorted by m_index. CommitList shifts node times so the first is 0
 * and writes them back to the arrays and curves. PathLength adds up straight-line steps between
 * samples.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

[AddComponentMenu("TimeLine/Path")]
public class CPath : MonoBehaviour 
{
	
	#region private vriables
	private CurveSet m_curveSet;
	#endregion

	#region public variables
	public Vector3[] m_points = new Vector3[0];
	public Vector3[] m_forwards = new Vector3[0];
	public float[]   m_times = new float[0];
	public CPath	 m_targetPath;
	public bool      m_ignoreRotation = true;
	public float     m_gizmoSize = 0.5f;
	public Color	 m_lineColor = Color.white;

	[HideInInspector]
	public bool m_editing;
	#endregion
	#region MonoBehaviour funcs
	public void Awake()
	{
		ArraySet pointSet = new ArraySet();
		pointSet.m_forwards = m_forwards;
		pointSet.m_points = m_points;
		pointSet.m_times = m_times;

		m_curveSet = ArraysToCurves(pointSet);
	}
	#endregion

	#region public functions
	public Vector3 GetPositionByPercent(float p_percent)
	{
		if (!m_editing)
		{
			if (m_times.Length == 0)
			{
				return transform.position;
			}
			// The fraction is scaled by the last stored time; with a last time of 8, a percent of
			// 0.25 samples time 2.
			return GetPositionByTime(p_percent * m_times[m_times.Length - 1]);
		}
		List<CPathNode> nodes = GetNodes(gameObject);
		if (nodes.Count == 0)
		{
			return transform.position;
		}
		return GetPositionByTime(p_percent * nodes[nodes.Count - 1].m_time);
	}

	public Vector3 GetPositionByTime(float p_time)
	{
		if(!m_editing)
		{
			return m_curveSet.Evaluate(p_time);
		}

		List<CPathNode> nodes = GetNodes(gameObject);
		// In editing mode the curves are rebuilt from the nodes on every call.
		CurveSet cs = ArraysToCurves(PathNodesToArrays(nodes.ToArray()));
		return cs.Evaluate(p_time);
	}

	public void CommitList(List<CPathNode> p_list)
	{
		// Needs at least one node; times 3, 5, 9 become 0, 2, 6.
		if (p_list[0].m_time != 0)
		{
			NormalizeTime(-p_list[0].m_time, p_list);
		}
		ArraySet arrays = PathNodesToArrays(p_list.ToArray());
		m_points = arrays.m_points;
		m_forwards = arrays.m_forwards;
		m_times = arrays.m_times;

		m_curveSet = ArraysToCurves(arrays);
	}

	#endregion
	#region gizmos

	public void OnDrawGizmos()
	{
		if(m_editing)
		{
			List<CPathNode> nodes = GetNodes(gameObject);

			if(nodes.Count > 1)
			{
				CurveSet cs = ArraysToCurves(PathNodesToArrays(nodes.ToArray()));
				DrawPath(cs,m_lineColor);
			}
		}
		else
		{
			if (m_points.Length == 0)
			{
				return;
			}
			//check if arrays are not corrupted
			if (m_curveSet == null || m_curveSet.x == null )
			{
				// Rebuilds the curves when the gizmo runs before Awake has built them.
				Awake();
			}

			DrawPath(m_curveSet, m_lineColor);

			Gizmos.DrawWireSphere(m_points[0], m_gizmoSize);
			Gizmos.DrawWireSphere(m_points[m_points.Length - 1], m_gizmoSize);
		}
	}
	#endregion
	#region private funcs
    public GameObject CreateNode(Vector3 p_position, Vector3 p_forward, float p_time,int p_index)
    {
		GameObject newNode = new GameObject();
		newNode.transform.parent = transform;
		newNode.transform.position = p_position;
		newNode.transform.forward = p_forward;
		CPathNode pn = newNode.AddComponent<CPathNode>();
		pn.m_time  = p_time;
		pn.SetPath(this);

		// A negative index keeps AddIndex from shifting the new node. Inserting at 1 into nodes
		// 0,1,2 moves them to 0,2,3. After the sort, NormalizeIndex names them Node 1 to Node 4.
		pn.m_index = -10;

		if (p_index < 0)
		{
			p_index = 0;
		}

		List<CPathNode> nodes = GetNodes(gameObject);
		AddIndex(nodes, p_index);
		pn.m_index = p_index;
		
		nodes.Sort(new PathNodeComparer());
		NormalizeIndex(nodes);
		
		if (p_time < 0)
		{
			// A negative time moves every node later by the same amount; p_time -2 adds 2 to all,
			// putting the new node at 0.
			NormalizeTime(-p_time, nodes);
		}

		return newNode;
    }

    private void NormalizeTime(float p_deltaTime, List<CPathNode> p_list)
    {
        foreach (CPathNode pn in p_list)
        {
            pn.m_time += p_deltaTime;
        }
    }

    private void AddIndex(List<CPathNode> p_list, int p_index)
    {
        foreach (CPathNode pn in p_list)
        {
            if (pn.m_index >= p_index)
            {
                pn.m_index++;
            }
        }
    }

    public void NormalizeIndex(List<CPathNode> p_list)
    {
        for (int i = 0, size = p_list.Count; i < size; i++)
        {
            // Indexes become 0 to n-1 in list order, while the names count from 1.
            p_list[i].m_index = i;
			p_list[i].gameObject.name = "Node " + (i + 1);
        }
    }

	public static CPathNode GetNode(GameObject p_GO)
	{
		return p_GO.GetComponent<CPathNode>();
	}

	public static List<CPathNode> GetNodes(GameObject p_parent)
	{
		List<CPathNode> result = new List<CPathNode>();
		result.AddRange(p_parent.GetComponentsInChildren<CPathNode>());
		// Ordered by m_index, not by position in the hierarchy.
		result.Sort(new PathNodeComparer());
		return result;
	}

	public static List<GameObject> GetNodesGO(GameObject p_parent)
	{
		return GetNodes(p_parent).ConvertAll<GameObject>(
			(CPathNode nd) => { return nd.gameObject; }
		);
	}
	
	private ArraySet PathNodesToArrays(CPathNode[] p_points)
	{
		int length = p_points.Length;
		ArraySet result = new ArraySet();
		result.m_points = new Vector3[length];
		result.m_forwards = new Vector3[length];
		result.m_times = new float[length];
		for (int i = 0; i < length; i++)
		{
			CPathNode node = p_points[i];
			result.m_points[i] = node.transform.position;
			result.m_forwards[i] = node.transform.forward;
			result.m_times[i] = node.m_time;
		}
		return result;
	}

	private CurveSet ArraysToCurves(ArraySet p_as)
	{
		CurveSet res = new CurveSet();
		res.x = new AnimationCurve();
		res.y = new AnimationCurve();
		res.z = new AnimationCurve();
		Keyframe kf;
		float time;

		// Without rotation, keys carry only values and tangents are smoothed afterwards. Otherwise
		// each forward component sets both tangents.
		if (m_ignoreRotation)
		{
			for (int i = 0; i < p_as.m_points.Length; i++)
			{
				time = p_as.m_times[i];
				Vector3 point = p_as.m_points[i];

				kf = new Keyframe(time, point.x);
				res.x.AddKey(kf);
				kf = new Keyframe(time, point.y);
				res.y.AddKey(kf);
				kf = new Keyframe(time, point.z);
				res.z.AddKey(kf);
			}
			for (int i = 0; i < p_as.m_points.Length; i++)
			{
				res.x.SmoothTangents(i, 0);
					res.y.SmoothTangents(i, 0);
						res.z.SmoothTangents(i, 0);
			}
		}
		else
		{
			for (int i = 0; i < p_as.m_points.Length; i++)
			{
				time = p_as.m_times[i];
				Vector3 fwd = p_as.m_forwards[i];
				Vector3 point = p_as.m_points[i];
				
				// Each forward component is that axis's tangent, a slope per unit of time.
				float fx = fwd.x;
				float fy = fwd.y;
				float fz = fwd.z;
				
				kf = new Keyframe(time, point.x, fx, fx);
				res.x.AddKey(kf);
				kf = new Keyframe(time, point.y, fy, fy);
				res.y.AddKey(kf);
				kf = new Keyframe(time, point.z, fz, fz);
				res.z.AddKey(kf);
			}
		}
		
		return res;
	}
	
	private void DrawPath(CurveSet cs, Color p_color)
	{
		Gizmos.color = p_color;
		int max = cs.x.length;
		float percent;
		// Needs at least one key; OnDrawGizmos only draws with two or more nodes or a non-empty
		// m_points.
		float maxTime = cs.x[max-1].time;
		Vector3 lastPosition = cs.Evaluate(0);
		for(int i = 1; i <= 300; i++)
		{
			// Always 300 segments; a last time of 6 gives a step of 0.02.
			percent = maxTime * i / 300;
			Vector3 point = cs.Evaluate(percent);
			Gizmos.DrawLine(lastPosition, point);
			lastPosition = point;
		}
	}
	
	public void AddPathNodeAtStart(Vector3 point)
	{
		// MoveKey replaces key 0 with one at time 0 on each curve; m_points and m_times stay
		// unchanged.
		m_curveSet.x.MoveKey(0, new Keyframe(0, point.x));
		m_curveSet.y.MoveKey(0, new Keyframe(0, point.y));
		m_curveSet.z.MoveKey(0, new Keyframe(0, point.z));
	}

	#endregion

	public float PathLength()
	{
		return PathLength(300);
	}
	
	public float PathLength(float precision)
	{
		// With precision 300, samples are taken at steps of 1/300 while t stays below 1.
		float stepSize = 1 / precision;
		
		float t = stepSize;
		float length = 0f;
		Vector3 pos = GetPositionByPercent(0);
		while (t < 1)
		{
			Vector3 nPos = GetPositionByPercent(t);
			length += Vector3.Distance(nPos, pos);
			pos = nPos;
			t += stepSize;
		}
		
		return length;
	}

	#region subclasses
	class PathNodeComparer : IComparer<CPathNode>
	{
		public int Compare(CPathNode p_x, CPathNode p_y)
		{
			// Negative, zero or positive by index difference, giving ascending m_index order.
			return p_x.m_index - p_y.m_index;
		}
	}

	private class ArraySet
	{
		public Vector3[] m_points;
		public Vector3[] m_forwards;
		public float[] m_times;
	}

	
	private class CurveSet
	{
		public AnimationCurve x, y, z;
		public Vector3 Evaluate(float p_time)
		{
			return new Vector3(x.Evaluate(p_time), y.Evaluate(p_time), z.Evaluate(p_time));
		}
	}
	#endregion
}
