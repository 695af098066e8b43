/*
 * CFenceAnimation slides an object from an offset start into its placed position over animTime.
 * CMinocowFenceScript pushes every living actor within m_maxRange toward its centre. After
 * m_pushTime it spawns the fence and moves anyone still beyond m_goodRange onto that ring.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;

public class CFenceAnimation : MonoBehaviour
{
	public float animTime = 1;
	public Vector3 intialPositionOffset;

	Vector3 endPosition;
	float accTime = 0;

	void Start()
	{
		endPosition = transform.position;
		transform.position += intialPositionOffset;
	}

	void Update()
	{
		if (accTime < animTime)
		{
			accTime += Time.deltaTime;
			if (accTime >= animTime)
			{
				// Clamping makes the last frame land exactly on endPosition.
				accTime = animTime;
			}
			transform.position = Vector3.Slerp(endPosition + intialPositionOffset, endPosition, accTime / animTime);
		}
	}
}

public class CMinocowFenceScript : CCriticalComponent
{
	public GameObject m_fence;
	public float m_goodRange = 15;
	public float m_maxRange = 30;
	public float m_pushTime = 1;

	void Start()
	{
		Push();
	}

	private void Push()
	{
		Collider[] cols = Physics.OverlapSphere(transform.position, m_maxRange);
		List<CActor> acts = new List<CActor>();
		cols.ForEach((col) =>
		{
			CActor actor = col.GetComponent<CActor>();
			// The acts list stops an actor with several colliders from being handled twice.
			if (actor != null && !acts.Contains(actor) && !actor.IsDead())
			{
				acts.Add(actor);
				Vector3 dir = transform.position - actor.transform.position;
				dir.y = 0;
				// Only the excess beyond m_goodRange counts. An actor 20 away with range 15 has
				// distance 5, giving push values 10/m_pushTime and 10.
				var distance = dir.magnitude - m_goodRange;
				if (distance > 0)
				{
					dir.Normalize();
					if (actor is CMinocowActor)
					{
						actor.Push(dir, (distance * 2) / m_pushTime, distance * 2);
					}
					else
					{
						actor.ExternalExecute(new CPushCmd(actor, (distance * 2) / m_pushTime, distance * 2, dir));
					}
				}
			}
		});

		StartCoroutine("HireFence");
	}

	IEnumerator HireFence()
	{
		yield return new WaitForSeconds(m_pushTime);
		CNetwork.Instantiate(m_fence, transform.position, transform.rotation);

		Collider[] cols = Physics.OverlapSphere(transform.position, m_maxRange);
		List<CActor> acts = new List<CActor>();

		cols.ForEach((col) =>
		{
			CActor actor = col.GetComponent<CActor>();
			if (actor != null && !acts.Contains(actor) && !actor.IsDead())
			{
				acts.Add(actor);
				Vector3 dir = transform.position - actor.transform.position;
				dir.y = 0;
				var distance = dir.magnitude - m_goodRange;
				if (distance > 0)
				{
					dir.Normalize();
					// Anyone the push did not bring inside is moved onto the good-range ring. An
					// actor at 18 with range 15 moves 3 toward the centre.
					actor.ExternalExecute(new CSetPositionCmd(actor, actor.transform.position + dir * distance));
				}
			}
		});
	}

	void OnDrawGizmos()
	{
		CUnityUtils.DrawCircle(transform.position, transform.forward, 5f, m_goodRange, Color.green);
		CUnityUtils.DrawCircle(transform.position, transform.forward, 5f, m_maxRange, Color.red);
	}
}
