/*
 * Drives a Behave tree for an actor from a coroutine on the locally owned instance, and keeps an
 * optional aggression meter that gates spending and switches a resting state. Start clamps the
 * initial aggression range and rolls a starting value. It then begins ticking if running is set
 * and this instance is local, hooks hits, and launches a once-a-second aggression loop. Subclasses
 * supply the blueprint whose UpdateBehaviour is called on each tick, at a period derived from its
 * frequency. Toggling running restarts or stops the tick coroutine, switches the sensors, and
 * interrupts the actor's turning and moving.
 */
using Behave.Runtime;
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public abstract class CBaseAIBrain : CBaseBrain, Behave.Runtime.IAgent
{
    #region BEHAVIOUR_STUFF

    /// <summary>
    /// Supplied by subclasses through GetBehaveBlueprint; GetFrequency sets the tick period and
    /// UpdateBehaviour runs once per tick.
    /// </summary>
    public interface IBehaveBluePrint
    {
        float GetFrequency();
        void  UpdateBehaviour();
    }

    //This two are configurable by designers
    public string m_behaviourName;
    public bool m_useAggression = false;
    public int m_minInitialAggression = 0;
    public int m_maxInitialAggression = 100;

    /// <summary>
    /// Set when aggression reaches zero and cleared only once it climbs above the unrest threshold;
    /// only observed through IsResting while aggression is enabled.
    /// </summary>
    private bool m_isResting;
    private bool m_isFighting;

    public float m_aggressionRange = 20f;

    public int m_maxAggression = 100;
    /// <summary>
    /// Fraction of m_maxAggression that aggression must exceed before resting ends; with 100 and
    /// 0.5, aggression must pass 50.
    /// </summary>
    public float m_unrestThreshold = 0.5f;

    public int m_aggressionRegenFighting = 10;
    public int m_aggressionRegenResting = 1;

    public int m_attackAggressionCost = 5;
    public int m_chaseAgressionCost = 1;

    public int m_aggressionBoostOnHit = 100;

    private int m_currentAggression = 1;
    /// <summary>
    /// Starts at -1 so the first tick always builds its wait object.
    /// </summary>
    private float m_oldFrequency = -1;

    public abstract IBehaveBluePrint GetBehaveBlueprint();

    protected Tree m_behavior;
    [SerializeField]
    protected bool m_running;
    #endregion

    public CBaseSensor[] m_sensors;


    public virtual void  Start()
    {
        if (m_maxInitialAggression > m_maxAggression)
        {
            m_maxInitialAggression = m_maxAggression;
        }

        if (m_minInitialAggression < 0)
        {
            m_minInitialAggression = 0;
        }
        // The int overload of Random.Range excludes the maximum, so with 0 and 100 the starting
        // value is 0 to 99.
        m_currentAggression = UnityEngine.Random.Range(m_minInitialAggression, m_maxInitialAggression);

        if ( m_running && CNetwork.IsMine(this) )
        {
            StartTicks();
        }
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, OnHit);

        StartCoroutine(AggressionMath());
    }

    protected CBaseAIBrain()
    {

    }

    /// <summary>
    /// Runs once a second for the object's lifetime. Fighting regains more than resting does, and
    /// moving while not resting costs m_chaseAgressionCost. With the defaults, aggression resting
    /// from zero gains 1 per second and needs 51 seconds to pass 50 of 100 and stop resting.
    /// </summary>
    private IEnumerator AggressionMath()
    {
        WaitForSeconds w = new WaitForSeconds(1f);

        for (; ; )
        {
            if (m_isFighting)
            {
                RegainAggression(m_aggressionRegenFighting);
            }
            else if (IsResting())
            {
                RegainAggression(m_aggressionRegenResting);
            }

            if (Actor.IsMoving() && !IsResting())
            {
                SpendAggression(m_chaseAgressionCost);
            }

            yield return w;
        }
    }

    public void OnHit(EEvents id, System.Object data)
    {
        if (!m_useAggression)
        {
            return;
        }

        RegainAggression(m_aggressionBoostOnHit);
    }

    public bool CanSpendAggression(int howMuch)
    {
        if (!m_useAggression)
        {
            return true;
        }

        if (IsResting())
        {
            return false;
        }

        return (howMuch <= m_currentAggression);
    }

    public void ZeroAggression()
    {
        if (!m_useAggression)
        {
            return;
        }

        m_currentAggression = 0;
        m_isResting = true;
    }

    public bool SpendAggression(int howMuch)
    {
        if (!m_useAggression)
        {
            return true;
        }

        // Can drop below zero before the clamp. Reaching zero forces resting, and the result stays
        // false until RegainAggression lifts aggression past the threshold.
        m_currentAggression -= howMuch;

        if (m_currentAggression <= 0)
        {
            m_currentAggression = 0;
            m_isResting = true;
        }

        return !m_isResting;
    }

    public bool IsResting()
    {
        if (!m_useAggression)
        {
            return false;
        }
        return m_isResting;
    } 

    public void RegainAggression(int howMuch)
    {
        if (!m_useAggression)
        {
            return;
        }

        m_currentAggression += howMuch;

        if (m_currentAggression > m_maxAggression)
        {
            m_currentAggression = m_maxAggression;
        }

        float threshold = m_maxAggression * m_unrestThreshold;

        if (m_currentAggression > threshold)
        {
            m_isResting = false;
        }
    }

    /// <summary>
    /// Adds the full maximum, so aggression caps at m_maxAggression and resting ends whenever the
    /// threshold fraction is below 1 and the maximum is positive.
    /// </summary>
    public void FillAgression()
    {
        RegainAggression(m_maxAggression);
    }

    public bool running
    {
        get { return m_running; }
        set
        {
            bool oldVal = m_running;
            m_running = value;
            if (m_running)
            {
                if (!oldVal)
                {
                    // Stopping by name works only because StartTicks starts the coroutine by name;
                    // this keeps a second tick loop from starting.
                    StopCoroutine("TickBehave");
                    StartTicks();
                }
            }
            else
            {
                StopCoroutine("TickBehave");
                if (m_behavior != null)
                {
                    m_behavior.Reset();
                }
            }
            // Sensors run only while the brain runs.
            foreach (CBaseSensor oSensor in m_sensors)
            {
                oSensor.enabled = m_running;
            }

            CleanAIMess();
        }
    }

    void StartTicks()
    {
        StartCoroutine("TickBehave");
    }

    IEnumerator TickBehave()
    {
        IBehaveBluePrint bluePrint = GetBehaveBlueprint();

        WaitForSeconds w = null;
        
        // The loop ends when running is cleared or the network view is no longer owned locally;
        // the actor is then interrupted and stopped.
        while (m_running && CNetwork.IsMine(networkView))
        {
            //This implementation allows us ot change frequency on runtime, not that we should/can/need ewr.
            if (m_oldFrequency != bluePrint.GetFrequency())
            {
                // The wait is half the period of the frequency: a frequency of 5 gives 0.1 seconds
                // between UpdateBehaviour calls.
                w = new WaitForSeconds(1f / (2f * bluePrint.GetFrequency()));

                m_oldFrequency = bluePrint.GetFrequency();
            }

            bluePrint.UpdateBehaviour();

            yield return w;
        }

        CleanAIMess();
    }

    public BehaveResult Tick(Tree sender, bool init)
    {
        Debug.LogWarning("Wrong Name! " + sender.Name);

        return BehaveResult.Success;
    }

    /// <summary>
    /// Reset AI behaviour state
    /// </summary>
    void CleanAIMess()
    {
        Actor.TriggerEvent(EEvents.INTERRUPT_ALL);
        Actor.StopTurning();
        Actor.StopMoving();
    }

    public void Reset(Tree sender)
    {
    }

    /// <summary>
    /// Picks the first ID passed, whatever the priorities.
    /// </summary>
    public int SelectTopPriority(Tree sender, params int[] IDs)
    {
        return IDs[0];
    }

    public BehaveResult TickLoopDecorator(Tree sender, string stringParameter, float floatParameter, IAgent agent, object data)
    {
        return Behave.Runtime.BehaveResult.Success;
    }
}
