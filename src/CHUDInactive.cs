/*
 * Holds a collider reference; its Start and Update are empty.
 */
using UnityEngine;

public class CHUDInactive : MonoBehaviour {
		
	public Collider m_collider;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}
