/*
 * Draws the editor gizmo icon m_iconPath at the object's position while m_visible is true.
 */
using UnityEngine;

public class CGizmoIcon : MonoBehaviour {
	
	public string m_iconPath;
	public bool m_visible;
	
	public CGizmoIcon () 
	{
	}
	
	void OnDrawGizmos ()
	{
		if(m_visible)
			Gizmos.DrawIcon (transform.position,m_iconPath);
	}	
}
