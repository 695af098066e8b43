/*
 * Moves a card's local position by stacking curve-driven offsets on top of a rolling origin. Each
 * queued animation stores its delta and start time. Update adds each curve-weighted delta to the
 * origin and folds finished deltas into the origin for good. m_desiredPosition tracks where the
 * card ends once every queued animation is done, so new animations can be aimed at absolute
 * targets.
 */
using UnityEngine;
using System.Collections.Generic;

public class CCardAnimationEngine : CBaseAnimationEngine2
{
	private class CCardAnimation
	{
		public Vector3 Delta;
		public float StartTime;		
		public float AnimationTime;
		public AnimationCurve Curve;

		public CCardAnimation ( Vector3 delta, float animationTime, AnimationCurve curve )
		{
			Delta = delta;
			AnimationTime = animationTime;
			Curve = curve;
			// The animation starts timing from the moment it is queued.
			StartTime = Time.time;
		}
	}
	

	protected Vector3					m_rollingOrigin;
	private List <CCardAnimation>		m_animList = new List<CCardAnimation>();
	/// <summary>
	/// Final position after all queued animations; AddAnimation computes its delta from this.
	/// </summary>
	protected Vector3					m_desiredPosition;

	private void Start()
	{
		m_rollingOrigin = transform.localPosition ;
	}
	
	/// <summary>
	/// Replaces the base Update without calling it, so the early stop of non-looping clips does not
	/// run here.
	/// </summary>
	protected override void Update ()
	{
		CCardAnimation anim;
		Vector3 AnimationDelta = m_rollingOrigin;
		float	AnimationPercentage;

		CDMCardView3D cView = GetComponent<CDMCardView3D>();

		// Walks backwards so RemoveAt does not skip the next entry.
		for ( int i = m_animList.Count - 1; i >= 0; --i )
		{
			anim = m_animList[i];

			// Example: start 10 s, length 0.5 s and time now 10.25 s give 0.5, so the card sits at
			// the origin plus Curve.Evaluate(0.5) times the delta.
			AnimationPercentage = ( Time.time - anim.StartTime )/anim.AnimationTime;

			if ( AnimationPercentage > 1.0f )
			{
				m_animList.RemoveAt(i);
				// A finished delta is added to the origin and to this frame's position, so the
				// card holds the full offset with no jump.
				m_rollingOrigin += anim.Delta;
				AnimationDelta += anim.Delta;		
			}
			else 
			{
				AnimationDelta += anim.Curve.Evaluate( AnimationPercentage ) * anim.Delta;
			}
		}

		transform.localPosition = AnimationDelta;
	}

	/// <summary>
	/// Queued animations are not cleared; they keep playing on top of the new origin.
	/// </summary>
	public void SetPosition ( Vector3 p_position )
	{	
		m_rollingOrigin = m_desiredPosition = p_position;
		transform.localPosition = p_position;
	}

	public void AddAnimation ( AnimationCurve p_curve, float p_time, Vector3 p_finalPosition )
	{
		// Example: with the desired position at (0,0,0), a target of (2,0,0) queues a delta of
		// (2,0,0); a following target of (2,1,0) queues (0,1,0), and the two run together and sum.
		m_animList.Add( new CCardAnimation(  p_finalPosition - m_desiredPosition, p_time, p_curve ) );
		m_desiredPosition = p_finalPosition;
	}

	public void AddDeltaAnimation ( AnimationCurve p_curve, float p_time, Vector3 p_delta )
	{
		m_animList.Add( new CCardAnimation(  p_delta, p_time, p_curve ) );
		m_desiredPosition += p_delta;
	}

}
