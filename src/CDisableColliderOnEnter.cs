/*
 * Disables a set of colliders while enough objects are inside the checked volume and re-enables
 * them when the count drops; m_open makes the switch happen only on transitions.
 */
using UnityEngine;

[RequireComponent(typeof(CInsideColliderCheck))]
public class CDisableColliderOnEnter : CCriticalComponent 
{
	public int m_count = 0;
	public Collider[] m_colliders;

	// INTERNAL:
	private bool m_open = false;
	private CInsideColliderCheck m_icc;

	// Use this for initialization
	void Start () 
	{
		m_icc = GetComponent<CInsideColliderCheck>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// With m_count 2, one object inside keeps the colliders enabled and a second disables
		// them; the default of 0 disables them at once.
		if(m_icc.GetWhowsInside().Count >= m_count)
		{
			if(!m_open)
			{
				Open();
			}
		} 
		else
		{
			if(m_open)
			{
				Close();
			}
		}
	}

	void Open()
	{
		for(int i = 0; i < m_colliders.Length; i++)
		{
			m_colliders[i].enabled = false;
		}
		m_open = true;
	}

	void Close()
	{
		for(int i = 0; i < m_colliders.Length; i++)
		{
			m_colliders[i].enabled = true;
		}
		m_open = false;
	}
}
