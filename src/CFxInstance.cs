/*
 * Base state machine for a timed visual effect: Play starts it, optionally after a start delay.
 * Update moves it through Delaying, Playing and Fading states and stops it when its total time
 * runs out. Subclasses supply the actual behavior through the Specific* hooks. Stopping can be
 * delayed by a coroutine and is reported to the owning CFxOffset pack.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof (CFxOffset))]
public abstract class CFxInstance : CCriticalComponent 
{
	public IRegulator m_regulator;
			
	public float m_defaultIntensity=1.0f;
	public float m_chance=1.0f;
	public float m_startDelayTime;
	public float m_stopDelay;
	public float m_fadeTime;
	
	/// <summary>
	/// Counts from Play, including the start delay, and is compared against GetTotalTime.
	/// </summary>
	protected float m_elapsedTime=0;
	
	//PRIVATE
	private int m_resourceID=-1;
	public bool m_groupRandom =false;
	
	[HideInInspector]
	public CFxOffset m_parentPack;
	
	protected FxStates m_state=FxStates.Stopped;
	
	protected float m_currentIntensity;
	
	/// <summary>
	/// Intensity change per second while fading, set by Fade.
	/// </summary>
	private float m_fadeDerivative=0;
	/// <summary>
	/// Absolute Time.time at which a fade ends, not a duration.
	/// </summary>
	protected float m_fadeEndTime;
	
	[HideInInspector]
	public EOverridePriority m_overridePriority=EOverridePriority.Cancel;
    #region Update
    public virtual IRegulator GetRegulator()
    {
        return m_regulator;
    }

	/// <summary>
	/// A stopped effect returns before advancing elapsed time. Example with start delay 0.5,
	/// specific total 2 and fade time 0.5: total is 2.5, and the fade starts once elapsed passes
	/// 2.0, when less than 0.5 remains.
	/// </summary>
	public virtual void Update()
	{			
		switch(m_state)
		{		
			case FxStates.Stopped:
				return;
			case FxStates.PreBaking:
				// PreBaking removes this component instead of playing.
				Destroy(this);
				break;
			case FxStates.Delaying:
				if(m_elapsedTime > m_startDelayTime){
					m_state = FxStates.Playing;	
					SpecificPlay(m_currentIntensity);
				}		
				break;
			case FxStates.Playing:
				if(GetTotalTime() - m_elapsedTime < m_fadeTime)
                {
					if(m_fadeTime == 0f)
						Stop();
					else
						FadeOut(m_fadeTime);
				}				
				break;
			case FxStates.Fading:
				// Example: fading from 1 to 0 over 0.5s gives a derivative of -2, so each frame
				// subtracts 2 times deltaTime until the intensity reaches zero and the effect
				// stops.
				m_currentIntensity   += Time.deltaTime*m_fadeDerivative;
				if(m_currentIntensity > 0f)
					SpecificSetIntensity(m_currentIntensity);
				else
				{
					Stop();
					return;
				}
				if(m_fadeEndTime < Time.time)
				{
					m_state = FxStates.Playing;
				}
				break;
		}
		
		m_elapsedTime+=Time.deltaTime;
        if(m_elapsedTime > GetTotalTime()){
			Stop();
        }
		
		
	}
    #endregion
    #region Controls
	public void Play()
    {
		Play(m_defaultIntensity);
    }
		
	/// <summary>
	/// Restarting a playing effect calls only SpecificStop, so the pack is not told it stopped.
	/// With no start delay the effect begins at once; otherwise Update starts it after the delay.
	/// </summary>
	public void Play(float p_intensity)
	{		
		if(isPlaying())
			SpecificStop();
		
		m_elapsedTime  	  = 0f;
		m_currentIntensity =  p_intensity;

		if(m_startDelayTime!=0f)
			m_state = FxStates.Delaying;
		else
		{
			m_state = FxStates.Playing;
			SpecificPlay(p_intensity);
		}
	}
	
	public void FadeOut(float p_time)
    {
		Fade(p_time, 0f);
	}
	
	public void Fade(float p_time, float p_finalIntensity)
	{
		if(!isPlaying()) return;
		
		// A fade requested during the delay skips the rest of the delay and starts the effect, so
		// there is something to fade.
		if(m_state == FxStates.Delaying)
		{
			m_elapsedTime  	  =  m_startDelayTime;
			SpecificPlay		(m_currentIntensity);
		}
		
		m_fadeEndTime   	= Time.time + p_time;
		// Worked for a fade from intensity 1 to 0.25 over 1.5s: (0.25 - 1) / 1.5 = -0.5 per
		// second.
		m_fadeDerivative    = (p_finalIntensity - m_currentIntensity) / p_time;
		m_state				= FxStates.Fading;
	}
	
	public void SetIntensity(float p_intensity)
    {
		m_currentIntensity = p_intensity;
		SpecificSetIntensity(p_intensity);
	}
		
	
	public virtual void Stop()
	{
		if(!isPlaying()) return;
		
		// The state is set first, so isPlaying is already false while the stop runs and a second
		// Stop call does nothing.
		m_state = FxStates.Stopped;
		
		// An inactive object cannot run the delay, so it stops at once.
		if(m_stopDelay > 0f && gameObject.active)
			StartCoroutine(RealStop());
		else
			SpecificStop();		
		
		if(m_parentPack!=null)
		{
			m_parentPack.ReportStopped(this);
		}
		
	}
	
	IEnumerator RealStop()
    {
		yield return new WaitForSeconds(m_stopDelay);
		SpecificStop();
	}
	
	public float GetPlayTime()
	{
		return m_elapsedTime;
	}
	
	/// <summary>
	/// Example: start delay 1 plus the default specific total of 100000 gives 100001 seconds.
	/// </summary>
	public float GetTotalTime()
	{
		return m_startDelayTime + SpecificGetTotalTime();
	}
			
	public virtual bool isPlaying()
    {
		return m_state !=FxStates.Stopped;
	}
	
	
	public void SetParentPack(CFxOffset p_parentPack)
	{
		this.m_parentPack = p_parentPack;
	}
	
	public void Bake()
	{
		m_state = FxStates.Stopped; //just in case
		SpecificBaking();
		
		// Checks against the specific time only, without the start delay.
		if(m_fadeTime > SpecificGetTotalTime()){
			Debug.LogWarning("O fade time não pode ser maior que o tempo total do efeito. (" + gameObject.name + ")");
		}
	}
	
    #endregion
    #region Ids
    /// <summary>
    /// The ID is cached after the first call; a subclass returning -1 would be asked again each
    /// call.
    /// </summary>
    public int GetResourceID()
    {
        if (m_resourceID == -1)
        {
            m_resourceID = SpecificGetResourceID();
        }

        return m_resourceID;
    }

    protected virtual float SpecificGetTotalTime()
	{
		return 100000f; //main default returns 100 thousand seconds
	}
	
	protected virtual void SpecificPlay(float p_intensity){
	}
	
	protected virtual void SpecificStop(){
	}
	
	protected virtual void SpecificSetIntensity(float p_intensity){
	}
	
	
	protected virtual void SpecificBaking()
	{
	}
	
	protected virtual int SpecificGetResourceID()
	{
		return 0;
	}
    #endregion
}
