/*
 * CAnimationData2 describes one named animation slot: a list of clip names plus settings for play
 * order, speed, wrap mode, layer, blending and crossfades. PrepareAnimation builds a private
 * strategy object chosen by m_playPolicy. That object looks up each named clip on the Unity
 * Animation component, applies the settings to its AnimationState, and then carries out play,
 * stop, time and weight requests, which the public methods forward to it. The random-start
 * strategy picks one clip for good, the random-on-play strategy picks again on each frame-based
 * Play, and the sequence strategy steps through the clips in list order. PrepareAnimation or
 * SetDummy must run before any forwarding method, since m_implementation starts out null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Chooses the strategy in CreateImplementation. For the sequence values, RANDOM and ZERO decide
/// where the first Play starts, and CONTINUOS keeps the sequence position across Stop and
/// Interrupt.
/// </summary>
public enum EPlayPolice {
    RANDOM_ON_START,
    RANDOM_ON_PLAY,
    ZERO_START_SEQUENCE,
    RANDOM_START_SEQUENCE,
    ZERO_START_CONTINUOS_SEQUENCE,
    RANDOM_START_CONTINUOS_SEQUENCE,
}

/// <summary>
/// NO_SPEED makes SetAnimationSpeed ignore this data, so engine-wide speed changes leave its clips
/// at their current speed.
/// </summary>
public enum ETimePolice {
    NORMAL,
    NO_SPEED,
};



/// <summary>
/// Serializable so that Unity stores and edits the public fields when instances sit in a
/// component's array, as in CBaseAnimationEngine2.m_animationData.
/// </summary>
[System.Serializable]
public class CAnimationData2 {
    /// <summary>
    /// Key for lookup in CBaseAnimationEngine2, matched case-insensitively; duplicate names there
    /// keep only the first.
    /// </summary>
    public string m_name;
    /// <summary>
    /// Clip names on the Animation component; a name with no AnimationState is logged and skipped,
    /// so the strategies work only on the clips that exist.
    /// </summary>
    public List<string> m_animations;
    public EPlayPolice m_playPolicy;
    public ETimePolice m_timePolicy;

    public bool m_playOnAwake;
    /// <summary>
    /// When true, the parameterless Play starts at a random frame between 0 and the last frame
    /// instead of at 0.
    /// </summary>
    public bool m_randomStartTime;
    /// <summary>
    /// Used only when the Animation component is already playing something; otherwise the clip
    /// starts hard.
    /// </summary>
    public float m_crossFadeInTime = 0.3f;
    /// <summary>
    /// Used by Stop as the fade length, as the delay before the clip is really stopped, and by the
    /// engine's Update as the margin for stopping non-looping clips early.
    /// </summary>
    public float m_crossFadeOutTime = 0.3f;

    public WrapMode m_wrapMode;
    public PlayMode m_mode;
    public int m_layer;
    public AnimationBlendMode m_blendMode;
    /// <summary>
    /// Each transform is added as a mixing transform to every prepared state, limiting those clips
    /// to that part of the hierarchy.
    /// </summary>
    public Transform[] m_transformMixing;

    private CBaseAnimationDataImplementation m_implementation;
    /// <summary>
    /// Set by every Play overload and cleared by Stop and Interrupt, so IsPlaying can answer false
    /// without asking Unity.
    /// </summary>
    private bool m_isPlayingCache;

    /// <summary>
    /// Called once per data from CBaseAnimationEngine2.Awake; with m_playOnAwake the clip starts
    /// right away, using the random start time setting.
    /// </summary>
    public void PrepareAnimation (Animation animation, CBaseAnimationEngine2 animationEngine)
    {
        m_implementation = CreateImplementation(animation, animationEngine);

        if (m_playOnAwake)
            Play();

    }

    /// <summary>
    /// Maps each policy to a strategy; the two booleans given to CSequenceAnimationData are
    /// randomOnStart and stopResilient, in that order.
    /// </summary>
    private CBaseAnimationDataImplementation CreateImplementation (Animation animation, CBaseAnimationEngine2 animationEngine)
    {
        switch(m_playPolicy)
        {
        case EPlayPolice.RANDOM_ON_START:
            return new CRandomStartAnimationData(this, animation, animationEngine);
        case EPlayPolice.RANDOM_ON_PLAY:
            return new CRandomPlayAnimationData(this, animation, animationEngine);
        case EPlayPolice.ZERO_START_SEQUENCE:
            return new CSequenceAnimationData(this, animation, animationEngine, false, false);
        case EPlayPolice.RANDOM_START_SEQUENCE:
            return new CSequenceAnimationData(this, animation, animationEngine, true, false);
        case EPlayPolice.ZERO_START_CONTINUOS_SEQUENCE:
            return new CSequenceAnimationData(this, animation, animationEngine, false, true);
        case EPlayPolice.RANDOM_START_CONTINUOS_SEQUENCE:
            return new CSequenceAnimationData(this, animation, animationEngine, true, true);
        }
        return null;
    }

    /// <summary>
    /// Installs a no-op strategy; the engine's GetAnimation does this for unknown names so callers
    /// can use the result without a null check.
    /// </summary>
    public void SetDummy()
    {
        m_implementation = new CDummyAnimationData();
    }

    public void Play()
    {
        m_isPlayingCache = true;
        m_implementation.Play(m_randomStartTime);
    }

    public void Play(int startFrame)
    {
        m_isPlayingCache = true;
        m_implementation.Play(startFrame);
    }

    public void Play(float startTime)
    {
        m_isPlayingCache = true;
        m_implementation.Play(startTime);
    }

    public void Stop()
    {
        m_isPlayingCache = false;
        m_implementation.Stop();
    }

    public void Interrupt()
    {
        m_isPlayingCache = false;
        m_implementation.Interrupt();
    }

    /// <summary>
    /// Once the real state reports not playing, the cache is set false and later calls return false
    /// without querying Unity until the next Play.
    /// </summary>
    public bool IsPlaying()
    {
        if (!m_isPlayingCache)
            return false;

        return (m_isPlayingCache = m_implementation.IsPlaying());
    }

    public int GetLastFrame()
    {
        return m_implementation.GetLastFrame();
    }

    public float GetTime()
    {
        return m_implementation.GetTime();
    }

    public float GetTimeLeft()
    {
        return m_implementation.GetTimeLeft();
    }

    public void SetTime(float time)
    {
        m_implementation.SetTime(time);
    }

    public void SetNormalizedTime(float time)
    {
        m_implementation.SetNormalizedTime(time);
    }

    /// <summary>
    /// Gated by the time policy: with NO_SPEED the call does nothing.
    /// </summary>
    public void SetAnimationSpeed(float val)
    {
        if (m_timePolicy == ETimePolice.NORMAL) {
            m_implementation.SetAnimationSpeed(val);
        }
    }
    
    public void SetBlendWeight (float w)
    {
        m_implementation.SetBlendWeight(w);
    }

    /// <summary>
    /// Base of the strategies. The main constructor gathers and configures the AnimationStates,
    /// then calls the OnPrepare hook. It also holds the shared play and stop helpers and the
    /// counter that lets a later Play cancel a delayed stop.
    /// </summary>
    private abstract class CBaseAnimationDataImplementation
    {

        protected CAnimationData2 m_parent;
        protected CBaseAnimationEngine2 m_animationEngine;
        protected Animation m_animation;

        /// <summary>
        /// Taken from the last prepared state only; each call to PrepareAnimationState overwrites
        /// it.
        /// </summary>
        private int m_lastFrame;
        /// <summary>
        /// Bumped by each strategy's Play so that StopAfterFadeOut can tell a replay happened while
        /// it waited.
        /// </summary>
        private int m_playCallCounter;
        /// <summary>
        /// Snapshot of m_playCallCounter taken when a delayed stop begins. It is shared, so a newer
        /// Stop overwrites the snapshot of an older one.
        /// </summary>
        private int m_pendingStopCounter;


        /// <summary>
        /// Used only by the dummy strategy: the parent, engine and Animation stay null, and the
        /// state list stays empty.
        /// </summary>
        public CBaseAnimationDataImplementation()
        {
        }

        public CBaseAnimationDataImplementation(CAnimationData2 parent, Animation animation, CBaseAnimationEngine2 animationEngine)
        {
            m_parent = parent;
            m_animationEngine = animationEngine;
            m_animation = animation;

            PrepareAnimation();
        }

        private void PrepareAnimationState (AnimationState p_an)
        {
            m_animationStates.Add(p_an);

            // Frames are counted from zero: a 30 fps clip of 2 seconds gives (int)(60) - 1 = 59.
            m_lastFrame = (int)(p_an.clip.frameRate * p_an.length) - 1;
            
            p_an.wrapMode = m_parent.m_wrapMode;
            p_an.layer = m_parent.m_layer;
            p_an.blendMode = m_parent.m_blendMode;

            if(m_parent.m_transformMixing != null && m_parent.m_transformMixing.Length > 0)
            {
                foreach(var transform in m_parent.m_transformMixing)
                {
                    p_an.AddMixingTransform(transform);
                }
            }
        }

        private void PrepareAnimation()
        {
            for (int i = 0; i < m_parent.m_animations.Count; i++)
            {
                // A null state means the Animation component has no clip under this name.
                AnimationState animationState = m_animation[m_parent.m_animations[i]];
                if (animationState != null)
                {
                    PrepareAnimationState(animationState);
                }
                else
                {
                    Debug.LogWarning("AnimationState " + m_parent.m_animations[i] + " does not exist");
                }
            }
            
            // Runs inside the base constructor once the list is full, before any subclass
            // constructor body, so subclasses can pick from m_animationStates here.
            OnPrepare();
        }
        
        /// <summary>
        /// Random frame example: with last frame 59 and Random.value 0.5, (int)(29.5) gives frame
        /// 29; Random.value can reach 1, so the last frame itself is possible.
        /// </summary>
        public void Play(bool randomTime)
        {
            if (randomTime)
            {
                Play((int)(Random.value * GetLastFrame()));
            }
            else
            {
                Play(0);
            }
        }

        public int GetLastFrame()
        {
            return m_lastFrame;
        }
        
        public abstract void Play(int p_startFrame);
        public abstract void Play(float p_startTime);
        public abstract void SetBlendWeight(float w);
        public abstract bool IsPlaying();
        public abstract void Stop();
        public abstract void Interrupt();
        public abstract float GetTime();
        public abstract float GetTimeLeft();
        public abstract void SetTime(float val);
        public abstract void SetNormalizedTime(float val);

        public virtual void SetAnimationSpeed(float val)
        {
            foreach(AnimationState state in m_animationStates)
            {
                state.speed = val;
            }
        }

        public virtual float GetAnimationSpeed()
        {
            // Needs at least one prepared state, since it reads index 0.
            return m_animationStates[0].speed;
        }

        
        /// <summary>
        /// Each strategy's Play calls this before starting a clip, which invalidates any stop still
        /// waiting in StopAfterFadeOut.
        /// </summary>
        protected void IncreasePlayCallCount()
        {
            m_playCallCounter++;
        }
        
        /// <summary>
        /// Crossfades only when a fade-in time is set and the component is already playing;
        /// otherwise it plays at once. The start time is set after the play call so it overrides
        /// the position Play or CrossFade leave, and the engine hook then gets the same name, mode,
        /// fade time and start time.
        /// </summary>
        protected void Play(AnimationState state, float p_startTime)
        {
            if (m_parent.m_crossFadeInTime > 0 && m_animation.isPlaying)
            {
                m_animation.CrossFade(state.name, m_parent.m_crossFadeInTime, m_parent.m_mode);
            }
            else
            {
                m_animation.Play(state.name, m_parent.m_mode);
            }
            state.time = p_startTime;
            m_animationEngine.OnRawAnimationPlay(state.name, m_parent.m_mode, m_parent.m_crossFadeInTime, p_startTime);
        }

        /// <summary>
        /// A positive fade time blends the weight to 0 and leaves the real stop to
        /// StopAfterFadeOut; a zero time, as Interrupt passes, stops at once. The engine hook is
        /// told in both cases.
        /// </summary>
        protected void Stop(AnimationState state, float crossFadeTime)
        {
            if (crossFadeTime > 0)
            {
                m_animation.Blend(state.name, 0, crossFadeTime);
                m_animationEngine.StartCoroutine(StopAfterFadeOut(state));
            }
            else
            {
                m_animation.Stop(state.name);
            }
            m_animationEngine.OnRawAnimationStop(state.name, crossFadeTime);
        }

        protected List<AnimationState> m_animationStates = new List<AnimationState>();

        public virtual void OnPrepare()
        {
        }
        
        /// <summary>
        /// Waits the parent's m_crossFadeOutTime, not the fade time given to Stop, then stops only
        /// if no Play happened meanwhile. Example: the counter is 3 when the stop starts, a Play
        /// raises it to 4, and the check 3 == 4 fails, so the new clip keeps running. After a real
        /// stop both counters go back to 0.
        /// </summary>
        protected System.Collections.IEnumerator StopAfterFadeOut (AnimationState state)
        {
            m_pendingStopCounter = m_playCallCounter;
            yield return new WaitForSeconds(m_parent.m_crossFadeOutTime);
            if (m_pendingStopCounter == m_playCallCounter)
            {
                m_animation.Stop(state.name);
                m_pendingStopCounter = m_playCallCounter = 0;
            }
        }
    }
    
    /// <summary>
    /// Picks one clip at random when prepared and uses that same clip for every later call; with no
    /// prepared states every method does nothing or returns 0 or false.
    /// </summary>
    private class CRandomStartAnimationData : CBaseAnimationDataImplementation
    {
        private AnimationState m_animationState;
        private string m_name;
        
        public CRandomStartAnimationData(CAnimationData2 parent, Animation animation, CBaseAnimationEngine2 animationEngine) : base (parent, animation, animationEngine)
        {
        }

        public override void OnPrepare()
        {
            if(m_animationStates.Count > 0)
            {
                m_animationState = m_animationStates[Random.Range(0, m_animationStates.Count)];
                m_name = m_animationState.name;
            }
        }
        
        public override void Play(int startFrame)
        {
            if (m_animationState != null)
            {
                // Frames become seconds through the clip's frame rate: frame 15 at 30 fps starts
                // at 0.5 s.
                float startTime = (float)startFrame/m_animationState.clip.frameRate;
                
                Play(startTime);
            }
        }
        
        public override void Play(float startTime)
        {
            if (m_animationState != null)
            {
                IncreasePlayCallCount();
                Play(m_animationState, startTime);
            }
        }

        /// <summary>
        /// A weight of 0 or less disables the state instead of setting weight 0; a positive weight
        /// re-enables it.
        /// </summary>
        public override void SetBlendWeight(float w)
        {
            if (m_animationState != null)
            {
                if (w > 0)
                {
                    m_animationState.enabled = true;
                    m_animationState.weight = w;
                }
                else
                {
                    m_animationState.enabled = false;
                }
            }
        }
        
        public override float GetTime()
        {
            if (m_animationState == null)
            {
                return 0;
            }
            return m_animationState.time;
        }

        public override float GetTimeLeft()
        {
            if (m_animationState == null)
            {
                return 0;
            }
            return m_animationState.length - m_animationState.time;
        }

        public override void SetTime(float time)
        {
            if (m_animationState == null)
            {
                return;
            }
            m_animationState.time = time;
        }

        public override void SetNormalizedTime(float time)
        {
            if (m_animationState == null)
            {
                return;
            }
            m_animationState.normalizedTime = time;
        }

        public override void Stop()
        {
            if (m_animationState == null)
            {
                return;
            }
            Stop(m_animationState, m_parent.m_crossFadeOutTime);
        }
        
        public override void Interrupt()
        {
            if (m_animationState == null)
            {
                return;
            }

            Stop(m_animationState, 0);
        }
        
        /// <summary>
        /// Any exception from the query is treated as not playing.
        /// </summary>
        public override bool IsPlaying()
        {
            try
            {
                return m_animation.IsPlaying(m_name);
            }
            catch(System.Exception)
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// Picks a random clip on each frame-based Play, so repeated plays can change clips.
    /// </summary>
    private class CRandomPlayAnimationData : CBaseAnimationDataImplementation
    {
        private AnimationState m_actualState;
        private string m_name;
        
        public CRandomPlayAnimationData(CAnimationData2 parent, Animation animation, CBaseAnimationEngine2 animationEngine) : base (parent, animation, animationEngine)
        {
        }

        public override void Play(int startFrame)
        {
            if (m_animationStates.Count > 0)
            {
                m_actualState = m_animationStates[Random.Range(0, m_animationStates.Count)];
                m_name = m_actualState.name;
                // Frame 45 on a 30 fps clip becomes a start time of 1.5 s.
                float startTime = (float)startFrame/m_actualState.clip.frameRate;
                Play(startTime);
            }
        }
        
        /// <summary>
        /// Does not pick a clip; it replays the last one picked, so nothing plays until a
        /// frame-based Play has picked one.
        /// </summary>
        public override void Play(float startTime)
        {
            if (m_actualState == null)
            {
                return;
            }
            IncreasePlayCallCount();
            Play(m_actualState, startTime);
        }

        /// <summary>
        /// Unlike the other strategies, this and the time methods below dereference m_actualState
        /// without a check, so they need a frame-based Play to have run first.
        /// </summary>
        public override void SetBlendWeight(float w)
        {
            if (w > 0)
            {
                m_actualState.enabled = true;
                m_actualState.weight = w;
            }
            else
            {
                m_actualState.enabled = false;
            }
        }
        
        public override float GetTime()
        {
            return m_actualState.time;
        }
        
        public override float GetTimeLeft()
        {
            return m_actualState.length - m_actualState.time;
        }

        public override void SetTime(float time)
        {
            m_actualState.time = time;
        }

        public override void SetNormalizedTime(float time)
        {
            m_actualState.normalizedTime = time;
        }

        public override void Stop()
        {
            if (m_actualState == null)
            {
                return;
            }
            Stop(m_actualState, m_parent.m_crossFadeOutTime);
        }
        
        public override void Interrupt()
        {
            if (m_actualState == null)
            {
                return;
            }
            Stop(m_actualState, 0);
        }
        
        public override bool IsPlaying()
        {
            if (m_actualState == null)
            {
                return false;
            }
            return m_animation.IsPlaying(m_name);
        }
    }
    
    /// <summary>
    /// Plays the clips one after another in list order, one step per Play. m_actualCount is the
    /// index of the current clip, and -1 means nothing has started. With a random start the index
    /// begins at Random.Range(0, Count) - 1, so with 3 clips it is -1, 0 or 1 and the first Play
    /// lands on clip 0, 1 or 2.
    /// </summary>
    private class CSequenceAnimationData : CBaseAnimationDataImplementation
    {
        private int m_actualCount;
        private bool m_randomOnStart;
        /// <summary>
        /// When true, Stop and Interrupt keep the index, so the next Play continues with the
        /// following clip instead of starting over.
        /// </summary>
        private bool m_stopResilient;
        
        public CSequenceAnimationData(CAnimationData2 parent, Animation animation, CBaseAnimationEngine2 animationEngine, bool randomOnStart, bool stopResilient) : base (parent, animation, animationEngine)
        {
            m_randomOnStart = randomOnStart;
            m_stopResilient = stopResilient;
            
            if(m_randomOnStart)
            {
                m_actualCount = Random.Range(0, m_animationStates.Count)-1;
            }
            else
            {
                m_actualCount = -1;
            }
        }

        public override void Play(int startFrame)
        {
            // Stops the clip that was playing before the index moves on; the index is kept.
            if (m_actualCount >= 0)
            {
                Stop(m_animationStates[m_actualCount], m_parent.m_crossFadeOutTime);
            }
            IncreasePlayCallCount();
            
            // Wraps around: with 3 clips, index 2 moves to 0. Needs at least one prepared state,
            // because integer modulo by a zero count throws.
            m_actualCount = (m_actualCount+1)%m_animationStates.Count;
            float startTime = (float)startFrame/m_animationStates[m_actualCount].clip.frameRate;
            Play(m_animationStates[m_actualCount], startTime);
        }
        
        /// <summary>
        /// Like the frame-based overload, stops the playing clip without resetting the index and
        /// bumps the play counter, so a pending fade-out stop leaves the new clip running.
        /// </summary>
        public override void Play(float startTime)
        {
            if (m_actualCount >= 0)
            {
                Stop(m_animationStates[m_actualCount], m_parent.m_crossFadeOutTime);
            }
            IncreasePlayCallCount();
            
            m_actualCount = (m_actualCount+1)%m_animationStates.Count;
            Play(m_animationStates[m_actualCount], startTime);
        }
        
        /// <summary>
        /// Blend weight is not used by sequences.
        /// </summary>
        public override void SetBlendWeight(float w)
        {
        }

        public override float GetTime()
        {
            if (m_actualCount < 0)
            {
                return 0;
            }
            return m_animationStates[m_actualCount].time;
        }
        
        public override float GetTimeLeft()
        {
            if (m_actualCount < 0)
            {
                return 0;
            }
            return m_animationStates[m_actualCount].length - m_animationStates[m_actualCount].time;
        }

        public override void SetTime(float time)
        {
            if (m_actualCount < 0)
            {
                return;
            }
            m_animationStates[m_actualCount].time = time;
        }

        public override void SetNormalizedTime(float time)
        {
            if (m_actualCount < 0)
            {
                return;
            }
            m_animationStates[m_actualCount].normalizedTime = time;
        }

        /// <summary>
        /// Fades out the current clip, then, unless stop-resilient, rewinds the index to -1 or a
        /// new random offset so the next Play starts a fresh pass.
        /// </summary>
        public override void Stop()
        {
            if (m_actualCount < 0)
            {
                return;
            }
            Stop(m_animationStates[m_actualCount], m_parent.m_crossFadeOutTime);
            
            if (!m_stopResilient)
            {
                if(m_randomOnStart)
                {
                    m_actualCount = Random.Range(0, m_animationStates.Count)-1;
                }
                else
                {
                    m_actualCount = -1;
                }
            }
        }
        
        /// <summary>
        /// Same as Stop but with no fade, so the clip ends at once.
        /// </summary>
        public override void Interrupt()
        {
            if (m_actualCount < 0)
            {
                return;
            }
            Stop(m_animationStates[m_actualCount], 0);
            
            if (!m_stopResilient)
            {
                if(m_randomOnStart)
                {
                    m_actualCount = Random.Range(0, m_animationStates.Count)-1;
                }
                else
                {
                    m_actualCount = -1;
                }
            }
        }
        
        public override bool IsPlaying()
        {
            // Also guards an index past the list end.
            if (m_animationStates.Count <= m_actualCount || m_actualCount < 0)
            {
                return false;
            }
            return m_animation.IsPlaying(m_animationStates[m_actualCount].name);
        }
    }

    /// <summary>
    /// No-op strategy: every override does nothing or returns 0 or false, and the inherited
    /// GetLastFrame returns 0 and SetAnimationSpeed loops over an empty list.
    /// </summary>
    private class CDummyAnimationData : CBaseAnimationDataImplementation
    {
        public CDummyAnimationData() : base()
        {
        }

        public override void Play(int p_startFrame)
        {
        }

        public override void Play(float p_startTime)
        {
        }

        public override bool IsPlaying()
        {
            return false;
        }

        public override void SetBlendWeight(float w)
        {
        }

        public override void Stop()
        {
        }

        public override void Interrupt()
        {
        }

        public override float GetTime()
        {
            return 0;
        }

        public override float GetTimeLeft()
        {
            return 0;
        }

        public override void SetTime(float val)
        {
        }

        public override void SetNormalizedTime(float val)
        {
        }

    }
}
