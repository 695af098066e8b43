/*
 * CBaseAnimationEngine2 is a component that owns an actor's CAnimationData2 array, prepares each
 * entry against the GameObject's Animation component, and exposes them by case-insensitive name.
 * Awake builds the name dictionary, prepares the data, which may start play-on-awake clips,
 * creates the speed attributes and then calls the OnStart hook where subclasses register their
 * callbacks. Each frame, Update stops non-looping clips early so their fade-out ends with the
 * clip. The speed methods pass values through CFloatAttribute and push the result to the data, and
 * the data objects call OnRawAnimationPlay and OnRawAnimationStop for each raw play and stop.
 */
using UnityEngine;
using System.Collections.Generic;

public class CBaseAnimationEngine2 : CActorComponent
{
    public CAnimationData2[] m_animationData;

    /// <summary>
    /// Speed applied to all data; m_moveAnimationSpeed is applied only to data whose names contain
    /// "walk".
    /// </summary>
    private CFloatAttribute m_actualAnimationSpeed;
    private CFloatAttribute m_moveAnimationSpeed;

    /// <summary>
    /// Keyed by lowercased m_name, so lookups ignore case.
    /// </summary>
    private Dictionary<string, CAnimationData2> m_animations;

    private void Awake()
    {
        BuildAnimationDictionary();

        foreach (CAnimationData2 data in m_animationData)
        {
            data.PrepareAnimation(animation, this);
        }

        m_actualAnimationSpeed = new CFloatAttribute(1, 0, 1);
        m_moveAnimationSpeed = new CFloatAttribute(1, 0, 1);

        // Runs last, so subclasses see prepared data and can start clips at once.
        OnStart();
    }

    protected virtual void OnStart()
    {
    }
    
    protected virtual void Update()
    {
        foreach (CAnimationData2 data in m_animationData)
        {
            // These wrap modes do not end on their own, so there is no end to fade out toward.
            if(data.m_wrapMode == WrapMode.Loop || data.m_wrapMode == WrapMode.PingPong || data.m_wrapMode == WrapMode.ClampForever)
            {
                continue;
            }
            if (data.IsPlaying())
            {
                // Example: with a fade-out of 0.3 s, a 2 s clip at 1.75 s has 0.25 s left, which
                // is less than 0.3, so Stop begins its fade before the clip ends.
                if (data.GetTimeLeft() < data.m_crossFadeOutTime)
                {
                    data.Stop();
                }
            }
        }
    }

    private void BuildAnimationDictionary()
    {
        m_animations = new Dictionary<string, CAnimationData2>();
        for (int i = 0; i < m_animationData.Length; i++)
        {
            // On a duplicate name the first entry wins and later ones are only logged, but they
            // are still prepared and updated through m_animationData.
            if (!m_animations.ContainsKey(m_animationData[i].m_name.ToLower()))
            {
                m_animations.Add(m_animationData[i].m_name.ToLower(), m_animationData[i]);
            }
            else
            {
                Debug.LogError("Multiple AnimationDatas of type " + m_animationData[i].m_name + " in actor " + ((Actor != null) ? Actor.name : "Null"));
            }
        }
    }

    /// <summary>
    /// Unknown names get a fresh dummy on each call, not stored, so callers always get a usable
    /// object whose calls do nothing.
    /// </summary>
    public CAnimationData2 GetAnimation(string type)
    {
        CAnimationData2 animation;
        if (m_animations.TryGetValue(type.ToLower(), out animation))
        {
            return animation;
        }
        
        Debug.Log("Trying to get a non existing animation of type " + type + " on actor " + name);
        animation = new CAnimationData2();
        animation.SetDummy();
            
        return animation;
    }

    public void Play(string p_type)
    {
        GetAnimation(p_type).Play();
    }
    
    /// <summary>
    /// The float goes to the seconds-based Play overload.
    /// </summary>
    public void Play(string p_type, float time)
    {
        GetAnimation(p_type).Play(time);
    }

    public void Stop(string p_type)
    {
        GetAnimation(p_type).Stop();
    }

    public void StopAll()
    {
        for(int i = 0; i < m_animationData.Length; i++)
        {
            m_animationData[i].Stop();
        }
    }

    /// <summary>
    /// The value is stored in the attribute first, and the data receive the attribute's value
    /// rather than the raw argument.
    /// </summary>
    public void SetAnimationSpeed(float speed)
    {
        m_actualAnimationSpeed.Value = speed;
        foreach(CAnimationData2 data in m_animationData)
        {
            data.SetAnimationSpeed(m_actualAnimationSpeed.Value);
        }
    }

    public void AffectAnimationSpeedByPercentage(float perc)
    {
        m_actualAnimationSpeed.AffectByPercentage(perc);
        foreach(CAnimationData2 data in m_animationData)
        {
            data.SetAnimationSpeed(m_actualAnimationSpeed.Value);
        }
    }

    public void AffectMoveAnimationSpeedByPercentage(float perc)
    {
        m_moveAnimationSpeed.AffectByPercentage(perc);
        foreach(CAnimationData2 data in m_animationData)
        {
            // Case-sensitive substring test: a name such as "rageWalk" does not match, while
            // "walk" or "fastwalk" would.
            if(data.m_name.LastIndexOf("walk") != -1)
            {
                data.SetAnimationSpeed(m_moveAnimationSpeed.Value);
            }
        }
    }
    
    /// <summary>
    /// Among playing data, the highest m_layer wins and ties go to the later entry because of
    /// &lt;=; with layers 0 and 2 both playing the layer-2 data is returned, and with none playing
    /// the result is null.
    /// </summary>
    public CAnimationData2 GetTopLayerPlayingAnimation()
    {
        int layer = 0;
        CAnimationData2 topAnimation = null;
        foreach(CAnimationData2 anim in m_animationData)
        {
            if(anim.IsPlaying() && layer <= anim.m_layer)
            {
                topAnimation = anim;
                layer = anim.m_layer;
            }
        }
        return topAnimation;
    }
    
    /// <summary>
    /// Called by the data strategies with the same arguments each raw play used.
    /// </summary>
    public virtual void OnRawAnimationPlay(string name, PlayMode playMode, float crossTime, float time)
    {
    }
    
    public virtual void OnRawAnimationStop(string name, float crossTime)
    {
    }
 }
