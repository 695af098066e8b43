/*
 * Contour data: vertex count, two int vertex arrays, reg and area.
 */
using Pathfinding;

public struct VoxelContour
{
	public int nverts;

	public int[] verts;

	public int[] rverts;

	public int reg;

	public int area;
}
