/*
 * Sways a hand model left or right according to how fast it moves across the viewport, and plays
 * one-shot click and cast clips on request. LateUpdate turns horizontal viewport speed into a
 * swing value, FixedUpdate decays that value, and the sign and size of the swing pick the moveLeft
 * or moveRight clip and set how far into it to play. Both updates do nothing while the game
 * director is paused.
 */
using UnityEngine;

public class CDMHandAnimationEngine : CBaseAnimationEngine2 
{
	private float m_lastX;
	private float m_lastSpeed;
	private float m_handSwing;
	
	public float m_crapFactor = 0.1f;
	public float m_speedupFactor = 0.3f;
	public float m_dampingFactor = 0.8f;
	
	void Start()
	{
		GetAnimation("idle").Play();
		m_lastX = Camera.main.WorldToScreenPoint(transform.position).x;
	}
	
	void LateUpdate()
	{
		if (CGameDirector.GetInstance().IsPaused())
			return;
		
		float newSpeed, worldPos = Camera.main.WorldToViewportPoint(transform.position).x;

		// Outside the 0..1 viewport range the frame is skipped, and m_lastX keeps its old value.
		if (Mathf.Clamp01(worldPos) != worldPos)
			return;
					
		newSpeed = (worldPos - m_lastX)/Time.deltaTime;
		m_lastX = worldPos;
		
		float crap = newSpeed*m_crapFactor;
		
		if (crap*m_handSwing >= 0)
		{
			if (Mathf.Abs(crap) > Mathf.Abs(m_handSwing))
			{
				// Movement in the same direction only grows the swing, and only when the new
				// target is larger, by 30% of the gap. For example, swing 0.05 and target 0.1 give
				// 0.065. Movement in the opposite direction replaces the swing outright.
				m_handSwing+= Mathf.Sign(m_handSwing)*m_speedupFactor*Mathf.Abs(m_handSwing - crap);		
			}
		}
		else
		{
			m_handSwing = crap;
		}
		
		// Below 0.01 both move clips get zero weight; otherwise the magnitude, clamped to 1, sets
		// the normalized time of one clip.
		if (Mathf.Abs(m_handSwing) < 0.01)
		{
			GetAnimation("moveRight").SetBlendWeight(0f);
			GetAnimation("moveLeft").SetBlendWeight(0f);	
		}
		else if (m_handSwing < 0)
		{
			GetAnimation("moveRight").SetBlendWeight(0f);
			GetAnimation("moveLeft").SetNormalizedTime( Mathf.Clamp01 (Mathf.Abs(m_handSwing)));
			GetAnimation("moveLeft").SetBlendWeight(1f);
		}
		else
		{
			GetAnimation("moveLeft").SetBlendWeight(0f);
			GetAnimation("moveRight").SetNormalizedTime( Mathf.Clamp01 (Mathf.Abs(m_handSwing)));
			GetAnimation("moveRight").SetBlendWeight(1f);
		}
	}
	
	void FixedUpdate()
	{
		if (CGameDirector.GetInstance().IsPaused())
			return;	
		
		// Decays the swing once per physics step, for example 0.065 becomes 0.052 with a factor of
		// 0.8.
		m_handSwing*= m_dampingFactor;
	}
	

	public void EndCast()
	{
		GetAnimation("cast").Play();
		GetAnimation("castIdle").Stop();
	}
	
	public void Click()
	{
		GetAnimation("click").Play();
		// Sets the idle time to minus the click length in seconds at 24 frames per second, for
		// example 48 frames gives -2.
		GetAnimation("idle").SetTime(-1f*(GetAnimation("click").GetLastFrame()/24f));
	}
	
	public void CancelCast()
	{
		GetAnimation("cast").Play();
		GetAnimation("castIdle").Stop();
	}

	public void StartCast()
	{
		CAnimationData2 anim = GetAnimation("click");
		anim.Play();
		GetAnimation("castIdle").Play();
		// Invoke looks up the method by name, so PlayCastStart must keep this name. The delay is
		// the click length less five frames, for example last frame 29 gives 1 second.
		Invoke("PlayCastStart", (anim.GetLastFrame()-5)/24f);
	}
	
	private void PlayCastStart()
	{	
		GetAnimation("castStart").Play();
	}
}
