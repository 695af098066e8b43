/*
 * On the server, each frame this counts who is inside the trigger, leaving out objects that are
 * also inside any m_ignoreCollider region. When at least m_insideCount remain, it plays
 * m_animationName on every listed prop. Once the count drops and no ignored object is still
 * tracked, it plays m_animationOutName. m_on records that the in animation ran and an out
 * animation is pending. With m_oneShot set, the object is destroyed over the network after the out
 * animation, or right after the in animation when there is no out name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Makes objects go up and down at certain conditions of actors
/// </summary>
[RequireComponent(typeof(CInsideColliderCheck))]
[RequireComponent(typeof(BoxCollider))]
public class CAnimateGameObjects : MonoBehaviour 
{
	public CBasicPropAnimationEngine[] m_objectList;
	public CInsideColliderCheck[] m_ignoreCollider;

	public string m_animationName;
	public string m_animationOutName;
	public bool m_oneShot;
	bool m_on;

	public int m_insideCount = 1;
	List<GameObject> m_ignoringObjectsList = new List<GameObject>();

	CInsideColliderCheck m_colCheck;

	void Start()
	{
		// Forces the required BoxCollider into trigger mode.
		transform.collider.isTrigger = true;
		m_colCheck = GetComponent<CInsideColliderCheck>();
	}
	
	void Update()
	{ 
        // Only the server drives the animations and the network destroy.
        if (!CNetwork.IsServer()) return;

		List<GameObject> ignoringAll = new List<GameObject>();
		
		//check for ignoring colliders	
		for (int i = 0; i < m_ignoreCollider.Length; ++i)
		{
			ignoringAll.AddRange(m_ignoreCollider[i].GetWhowsInside());
		}
		
		List<GameObject> whowsInside = m_colCheck.GetWhowsInside();
		
		//clean ignoring list
		for (int i = 0; i < ignoringAll.Count; ++i)
		{
			// An object starts being ignored only while it is inside both an ignore region and
			// this trigger.
			if (whowsInside.Contains(ignoringAll[i]) && !m_ignoringObjectsList.Contains(ignoringAll[i]))
			{
				m_ignoringObjectsList.Add(ignoringAll[i]);
			}
		}
		
		//check if ignored gone
		for (int i = m_ignoringObjectsList.Count-1; i >=0 ; --i)
		{
			if (whowsInside.Contains(m_ignoringObjectsList[i]))
			{
				whowsInside.Remove(m_ignoringObjectsList[i]);
			}
			if (!ignoringAll.Contains(m_ignoringObjectsList[i]))
			{
				m_ignoringObjectsList.RemoveAt(i);
			}
		}

		if (m_objectList.Length > 0)
		{
			if (whowsInside.Count >= m_insideCount)
			{
				// m_on stops the in animation from being replayed every frame while it waits for
				// the out animation.
				if (!m_on && m_animationName != string.Empty)
				{
					for (int i = 0; i < m_objectList.Length; ++i)
					{
						m_objectList[i].GetAnimation(m_animationName).Play();
					}
					
					if (m_animationOutName != string.Empty)
					{
						m_on = true;
					}
					else if (m_oneShot)
					{
						CNetwork.Destroy(gameObject);
					}
				}
			}
			else if (m_ignoringObjectsList.Count <= 0 && m_on)
			{
				for (int i = 0; i < m_objectList.Length; ++i)
				{
					m_objectList[i].GetAnimation(m_animationOutName).Play();
				}
				
				if (m_oneShot)
				{
					CNetwork.Destroy(gameObject);
				}
				m_on = false;
			}
		}
	}
}
