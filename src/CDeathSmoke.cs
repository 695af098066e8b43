/*
 * Holds a radius and a time setting; Start and Update do nothing.
 */
using UnityEngine;

public class CDeathSmoke : MonoBehaviour 
{
	public float m_radius = 10f;
	public float m_time = 5f;

	void Start () 
	{
	
	}
	
	void Update () 
	{
	
	}
}
