/*
 * Mesh as Int3 vertices plus an int array named tris.
 */
using Pathfinding;

public struct VoxelMesh
{
	public Int3[] verts;

	public int[] tris;
}
