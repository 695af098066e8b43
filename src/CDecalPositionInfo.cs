/*
 * Holds a decal's placement as a position and an up direction.
 */
using UnityEngine;

public class CDecalPositionInfo
{
    public Vector3 pos;
    public Vector3 up;
    public CDecalPositionInfo(Vector3 pos, Vector3 up)
    {
        this.pos = pos;
        this.up = up;
    }
}
