/*
 * Plays a crowd reaction across every CCrowdAnimationEngine found under this object. A player
 * death starts the angry reaction, and an enemy death starts the happy one only when the dead
 * target is a CDragonBossActor. Each public Start method picks one random duration from its
 * min/max pair and sends it through CNetwork.Call with RPCMode.All, so every peer runs the same
 * duration. The receiving RPC starts a coroutine that triggers crowd members one by one with short
 * pauses between them. m_crowd is gathered once in Awake, so crowd members added later are not
 * reached.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Controls crowd.
/// </summary>
[RequireComponent(typeof(CNetworkComponent))]
public class CBossCrowdController : CCriticalComponent
{
    private CCrowdAnimationEngine[] m_crowd;
    /// <summary>
    /// Each min/max pair is the range given to Random.Range when a reaction is started.
    /// </summary>
    public float m_minAngrySheerTime = 1.0f;
    public float m_maxAngrySheerTime = 3.0f;
    public float m_minHappySheerTime = 1.0f;
    public float m_maxHappySheerTime = 3.0f;

    void Awake()
    {
        m_crowd = GetComponentsInChildren<CCrowdAnimationEngine>();
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_DEATH, OnPlayerDied);
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.ENEMY_DEATH, OnDragonDied);
    }

    void OnPlayerDied(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
    {
        StartAngrySheer();
    }

    void OnDragonDied(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
    {
        if (target is CDragonBossActor)
        {
            StartHappySheer();
        }
    }

    public void StartHappySheer()
    {
        CNetwork.Call("StartHappySheerRPC", this, RPCMode.All, Random.Range(m_minHappySheerTime, m_maxHappySheerTime));
    }

    public void StartAngrySheer()
    {
        CNetwork.Call("StartAngrySheerRPC", this, RPCMode.All, Random.Range(m_minAngrySheerTime, m_maxAngrySheerTime));
    }

    private IEnumerator StartHappySheerCo(float duration)
    {
        for (int i = 0; i < m_crowd.Length; i++)
        {
            m_crowd[i].StartHappySheer(duration);
            // i % 10 == 0 is already true at i = 0, so the first pause comes right after the first
            // member. With 25 members, pauses follow indices 0, 10 and 20, three pauses in all. An
            // empty crowd skips the loop and yields nothing.
            if (i % 10 == 0)
            {
                yield return new WaitForSeconds(Random.Range(0.001f, 0.01f));
            }
        }
    }

    private IEnumerator StartAngrySheerCo(float duration)
    {
        for (int i = 0; i < m_crowd.Length; i++)
        {
            m_crowd[i].StartAngrySheer(duration);
            if (i % 10 == 0)
            {
                yield return new WaitForSeconds(Random.Range(0.001f, 0.01f));
            }
        }
    }

    [CriticalRPC]
    protected void StartAngrySheerRPC(float duration)
    {
        StartCoroutine(StartAngrySheerCo(duration));
    }

    [CriticalRPC]
    protected void StartHappySheerRPC(float duration)
    {
        StartCoroutine(StartHappySheerCo(duration));
    }
}
