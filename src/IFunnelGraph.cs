/*
 * Graph that builds a funnel corridor for a node path between two indices, filling left and right
 * point lists.
 */
using Pathfinding;
using System.Collections.Generic;
using UnityEngine;

public interface IFunnelGraph
{
	void BuildFunnelCorridor(Pathfinding.Node[] path, int sIndex, int eIndex, List<Vector3> left, List<Vector3> right);

	void AddPortal(Pathfinding.Node n1, Pathfinding.Node n2, List<Vector3> left, List<Vector3> right);
}
