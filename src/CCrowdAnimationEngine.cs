/*
 * Keeps a crowd member replaying the idle clip forever, with a random pause between each replay,
 * and lets callers layer a cheer clip on top that a separate coroutine stops after the given
 * duration.
 */
using UnityEngine;
using System.Collections;

public class CCrowdAnimationEngine : CBaseAnimationEngine2 
{
	public float m_minIdleAnimationDuration = 1f;
	public float m_maxIdleAnimationDuration = 5f;


	protected override void OnStart() 
	{
		StartCoroutine(IdleCicle());
	}

	private IEnumerator IdleCicle()
	{
		while(true)
		{
			Play("idle");
			// Random.Range with floats can return either bound, so each pause lasts from
			// m_minIdleAnimationDuration to m_maxIdleAnimationDuration seconds.
			yield return new WaitForSeconds(Random.Range(m_minIdleAnimationDuration, m_maxIdleAnimationDuration));
		}
	}

	/// <summary>
	/// Waits the given number of seconds, then stops the named clip; every cheer call starts its
	/// own timer.
	/// </summary>
	private IEnumerator StopAnimation(string anim, float time)
	{
		yield return new WaitForSeconds(time);
		Stop(anim);
	}

	public void StartHappySheer(float duration)
	{
		Play("happySheer");
		StartCoroutine(StopAnimation("happySheer", duration));
	}

	public void StartAngrySheer(float duration)
	{
		Play("angrySheer");
		StartCoroutine(StopAnimation("angrySheer", duration));
	}
}
