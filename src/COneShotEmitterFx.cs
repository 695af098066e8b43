/*
 * Runs particle systems built from a set of prefabs. Baking replaces each prefab entry in
 * m_emittersGO with an inactive child instance, keeps the prefabs in m_originalDef and gathers
 * every particle system into m_emitters. When no system loops, it also shortens the play time to
 * the longest system duration. Play activates the instances, restarts the systems and restores
 * each instance's local placement from its prefab, detaching the instance when m_lockOnTarget is
 * off. Stop halts the systems, can clear their particles, and reattaches detached instances.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(CFxOffset))]
public class COneShotEmitterFx : CFxInstance
{
    public float m_activePlayTime = 2;
    public bool m_lockOnTarget = true;
    public GameObject[] m_emittersGO;
    public bool m_clearParticles = false; // para efeitos de raios

    protected ParticleSystem[] m_emitters;
    /// <summary>
    /// Holds one prefab per slot, in the same order as m_emittersGO; play reads each slot's local
    /// position and rotation from it.
    /// </summary>
    protected GameObject[] m_originalDef;

    /// <summary>
    /// False until the first play is done; every later play rewinds time and resets playback speed.
    /// </summary>
    private bool m_reinit;

    protected override void SpecificBaking()
    {
        List<ParticleSystem> lEmitters = new List<ParticleSystem>();
        ParticleSystem[] lEmittersPack;
        GameObject lGO;

        float lMaxDur = 0;
        // Stays true only if no system in any prefab loops.
        bool lLoop = true;

        // Separate copy of the array, so it keeps the prefabs while m_emittersGO is filled with copies.
        m_originalDef = (GameObject[])m_emittersGO.Clone();
        
        for (int i=0, lLen=m_emittersGO.Length; i<lLen; i++)
        {
            GameObject lDef = m_emittersGO[i];

            if (lDef == null)
            {
                continue;
            }

            // Null prefab slots are skipped and stay null in m_emittersGO, so EnableGOs ignores
            // them without warning.
            lGO = (GameObject)Object.Instantiate(lDef, transform.position, transform.rotation);
            lGO.transform.parent = gameObject.transform;



            lEmittersPack = lGO.GetComponentsInChildren<ParticleSystem>();
            
            if (lEmittersPack != null)
            {
                for (int j = 0; j < lEmittersPack.Length; j++)
                {
                    if (lEmittersPack[j].loop)
                    {
                        lLoop = false;
                    }
                    lMaxDur = Mathf.Max(lMaxDur, lEmittersPack[j].duration);
                }
                lEmitters.AddRange(lEmittersPack);
            }

            lGO.SetActiveRecursively(false);

            m_emittersGO[i] = lGO;
        }

        if (lLoop)
        {
            // With m_activePlayTime 2 and non-looping systems lasting 1.5 and 0.8 seconds, the
            // result is 1.5. If any system loops the value stays 2, and a longer duration never
            // raises it.
            m_activePlayTime = Mathf.Min(m_activePlayTime, lMaxDur);
        }

        
        // Also holds systems found in nested children; play and stop loop over this flat list.
        m_emitters = lEmitters.ToArray();

    }
    
    protected override void SpecificStop()
    {
        for (int i = 0, lLen = m_emitters.Length; i < lLen; i++)
        {
            if (m_emitters[i] != null)
            {
                // Passing true also stops child systems.
                m_emitters[i].Stop(true);

                if (m_clearParticles)
                {
                    m_emitters[i].Clear();
                }
            }
        }

        // Detached instances are pulled back under this object so that the next play starts from
        // here.
        if (!m_lockOnTarget)
        {
            for (int i = 0, lLen = m_emittersGO.Length; i < lLen; i++)
            {
                if (m_emittersGO[i] != null)
                {
                    m_emittersGO[i].transform.parent = this.transform;
                }
            }
        }
    }

    protected override void SpecificPlay(float p_intensity)
    {
        EnableGOs(true);

        for (int i = 0, lLen = m_emitters.Length; i < lLen; i++)
        {
            if (m_reinit)
            {
                // On later plays each system is rewound to time 0 with speed 1 before Play; the
                // first play uses the systems as baked.
                m_emitters[i].time = 0;
                m_emitters[i].playbackSpeed = 1;
            }

            m_emitters[i].enableEmission = true;
            m_emitters[i].Play();
        }

        // Zera Pos/Rot/Scal de todos os emitters
        for (int i = 0, lLen = m_emittersGO.Length; i < lLen; i++)
        {
            if (m_emittersGO[i] == null)
            {
                continue;
            }

            Transform lParticle = m_emittersGO[i].transform;

            lParticle.localScale = Vector3.one;
            // Restores the prefab's local offset and rotation and forces scale to 1. An unlocked
            // instance is placed before it is detached, so it is released at its start position.
            lParticle.localPosition = m_originalDef[i].transform.localPosition;
            lParticle.localRotation = m_originalDef[i].transform.localRotation;
            
            if(!m_lockOnTarget)
            {
                lParticle.parent = null;
            }
        }

		m_reinit = true;
    }

	protected override void SpecificSetIntensity(float p_intensity)
	{
	}

    protected override int SpecificGetResourceID()
    {
        int lResult = 0;

        foreach(GameObject go in m_emittersGO)
        {
            if (go != null)
            {
                // The resource ID is the sum of the instance IDs; with every slot null it is 0.
                lResult += go.GetInstanceID();
            }
        }

        return lResult;
    }

    protected override float SpecificGetTotalTime()
    {
        return m_activePlayTime;
    }

    protected void EnableGOs(bool p_state)
    {
        for (int i = 0, lLen = m_emittersGO.Length; i < lLen; i++)
        {
            if (m_emittersGO[i] != null)
            {
                m_emittersGO[i].SetActiveRecursively(p_state);
            }
            else
            {
                if (m_originalDef[i] != null)
                {
                    // A null instance whose prefab slot is set means the instance was destroyed
                    // after baking, which the message points out.
                    Debug.Log("Emitter sumiu em " + CUnityUtils.GetFullGameObjectName(gameObject) + "! Verifique o DestroyOnFinish do efeito!");
                }
            }
        }
    }
}
