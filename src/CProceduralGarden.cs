/*
 * On the server only, hides a random subset of the root's children and sends RPCDestroyObject to
 * the other peers in OthersBuffered mode so they hide the same objects.
 */
using UnityEngine;
using System;

public class CProceduralGarden : CCriticalComponent{

	public GameObject m_objectRoot;
	public float m_initialPercentage;
	public float m_percReduction;

	// Use this for initialization
	void Awake()
	{
		if(!CNetwork.IsServer())
		{
			return;
		}
		
		int baseIndex = UnityEngine.Random.Range(0, m_objectRoot.transform.GetChildCount());
		int bound = m_objectRoot.transform.GetChildCount();
		float curPerc = 1.0f;
		int index;
		// Walks the children from a random start, wrapping around. Index 0 always hides one child;
		// each later child is hidden with chance curPerc, which drops by m_percReduction after
		// each hit. With 0.5 and 0.1, the chances go 50%, then 40% after a hit.
		for(index =0; index <= bound; index++)
		{
			if( index == 0 )
			{
				m_objectRoot.transform.GetChild(baseIndex).gameObject.SetActiveRecursively( false );
				CNetwork.Call("RPCDestroyObject",this, RPCMode.OthersBuffered, m_objectRoot.transform.GetChild(baseIndex).gameObject);
				curPerc = m_initialPercentage;
			}
			else
			{
				float perc = UnityEngine.Random.value;
				if(perc < curPerc)
				{
					m_objectRoot.transform.GetChild(baseIndex).gameObject.SetActiveRecursively( false );
					CNetwork.Call("RPCDestroyObject",this, RPCMode.OthersBuffered, m_objectRoot.transform.GetChild(baseIndex).gameObject);
					curPerc -= m_percReduction;
				}
			}
			baseIndex = (baseIndex + 1)%bound;

		}
	}
	
	[CriticalRPC]
	public void RPCDestroyObject( GameObject p_target)
	{
		p_target.SetActiveRecursively( false );
	}



}
