/*
 * Draws a unit cube gizmo, wire or solid, in the object's local space whenever the object is
 * selected in the editor.
 */
using UnityEngine;

public class CColoredRectGuizmo : CCriticalComponent 
{
    public Color m_color;
    public bool m_wired = true;

    void OnDrawGizmosSelected() 
	{
        Gizmos.color = m_color;
        // Using the object's matrix lets the unit cube take on its position, rotation and scale.
        Gizmos.matrix = transform.localToWorldMatrix;
        if(m_wired)
        {
            Gizmos.DrawWireCube( Vector3.zero, new Vector3(1.0f, 1.0f, 1.0f) );
        }
        else
        {
            Gizmos.DrawCube( Vector3.zero, new Vector3(1.0f, 1.0f, 1.0f) );
        }

    }
}
