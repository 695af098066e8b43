/*
 * Decides whether voice emitters entering or leaving this actor's trigger should request speech.
 * The trigger callbacks keep weak references to the emitters inside. Enter and Exit call Speak
 * only when m_type carries the matching flag. Speak rolls a fresh random number, checks the chance
 * and the optional cap, and counts a say only when CVoiceManager accepts the request.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The Actor Component that Check if an interactor should speak.
/// </summary>
public class CVoiceEmitterChecker : CActorComponent
{
    public EVoice m_specificSpeech;

    #region DataControl
    public bool m_hasMaxTimeOfSay;
    public int m_maxTimeSay;
    public float m_chanceOfSay;
    
    /// <summary>
    /// Last value from RenewDice, in [0, 1). CanSpeak compares it with m_chanceOfSay.
    /// </summary>
    private float m_dice;
   
    public ESpeechAreaType m_type;

    /// <summary>
    /// When false, all emitters share m_counter, so the cap limits all speech together. When true,
    /// m_counterDict keeps one count per emitter.
    /// </summary>
    public bool m_separatedCounter;
    
    private int m_counter;
    private System.Collections.Generic.Dictionary<CVoiceEmitter, int> m_counterDict = new System.Collections.Generic.Dictionary<CVoiceEmitter, int>();

    /// <summary>
    /// The random number generator shared by all checkers.
    /// </summary>
    private static System.Random RND = new System.Random();

    /// <summary>
    /// Call this method to renew the dice number !
    /// </summary>
    public void RenewDice()
    {
        m_dice = (float)RND.NextDouble();
    }

    public bool CanSpeak(CVoiceEmitter ve)
    {
        // Example: chance 0.3, dice 0.25, cap on with m_maxTimeSay 2: a count of 1 gives true and
        // a count of 2 gives false. A chance of 0 always gives false. With the cap off, the count
        // is not read.
        return m_dice < m_chanceOfSay && (!m_hasMaxTimeOfSay || this.Counter(ve) < m_maxTimeSay);
    }

    public int Counter(CVoiceEmitter ve)
    {
        if (m_separatedCounter)
        {
            if (m_counterDict.ContainsKey(ve))
            {
                return m_counterDict[ve];
            }
            else
            {
                // An emitter never counted reads as zero.
                return 0;
            }
        }
        else
        {
            return m_counter;
        }
    }

    public void Count(CVoiceEmitter ve)
    {
        if (m_separatedCounter)
        {
            if (!m_counterDict.ContainsKey(ve))
            {
                m_counterDict.Add(ve, 1);
            }
            else
            {
                m_counterDict[ve]++;
            }
        }
        else
        {
            m_counter++;
        }
    }
    #endregion

    #region HandleColliders
    /// <summary>
    /// Weak references keep this list from holding destroyed emitters reachable.
    /// </summary>
    private List<System.WeakReference> m_colliders = new List<System.WeakReference>();

    public List<CVoiceEmitter> GetWhowsInside()
    {
        List<CVoiceEmitter> list = new List<CVoiceEmitter>();
        
        for(int index = 0;index < m_colliders.Count; index++)
        {
            if (m_colliders[index].Target == null || !m_colliders[index].IsAlive)
            {
                // Dead entries are pruned in place. index-- makes the loop recheck the slot that
                // the next entry shifted into.
                m_colliders.RemoveAt(index--);
            }
            else
            {
                list.Add((CVoiceEmitter)m_colliders[index].Target);
            }
        }
        return list;
    }

    public bool HasSomeoneInside()
    {
        return GetWhowsInside().Count > 0;
    }

    public void OnTriggerEnter(Collider col)
    {
        //Avoid adding a collider that's already inside the list.
        bool insideList = false;
        foreach (var e in m_colliders)
        {
            // Matches on the emitter found under the entering collider, so the same emitter
            // entering through a second collider is not added twice.
            if (e.IsAlive && e.Target.Equals(col.gameObject.GetComponentInChildren<CVoiceEmitter>()))
            {
                insideList = true;
                break;
            }   
        }

        // Colliders with no CVoiceEmitter in their hierarchy are ignored, and Enter runs only for
        // a new entry.
        if (!insideList && col.gameObject.GetComponentInChildren<CVoiceEmitter>() != null)
        {
            System.WeakReference weak = new System.WeakReference(col.gameObject.GetComponentInChildren<CVoiceEmitter>());
            m_colliders.Add(weak);

            this.Enter((CVoiceEmitter)weak.Target);
        }
    }
    #endregion

    #region Activation
    public void Speak(CVoiceEmitter ve)
    {
        // Each attempt rolls a new number, so repeated entries are independent tries.
        this.RenewDice();
        if (CanSpeak(ve))
        {
            // Refused requests, where the call returns zero, do not use up the cap.
            if (CVoiceManager.IWantSpeechIfNobodyIsSpeaking(ve, m_specificSpeech) != 0)
            {
                Count(ve);
            }
        }
    }

    public void Enter(CVoiceEmitter ve)
    {
        // m_type is a flag set, so a value carrying both ON_ENTER and ON_EXIT speaks on both.
        if ((m_type & ESpeechAreaType.ON_ENTER) == ESpeechAreaType.ON_ENTER)
        {
            this.Speak(ve);
        }
    }

    public void Exit(CVoiceEmitter ve)
    {
        if ((m_type & ESpeechAreaType.ON_EXIT) == ESpeechAreaType.ON_EXIT)
        {
            this.Speak(ve);
        }
    }

    public void OnTriggerExit(Collider col)
    {
        // Scans from the end and removes only the first match.
        for (int index = m_colliders.Count - 1; index >= 0; index--)
        {
            if (m_colliders[index].IsAlive && m_colliders[index].Target.Equals(col.gameObject.GetComponentInChildren<CVoiceEmitter>()))
            {
                Exit((CVoiceEmitter)m_colliders[index].Target);
                m_colliders.RemoveAt(index);
                break;
            }
        }
    }
    #endregion
}
