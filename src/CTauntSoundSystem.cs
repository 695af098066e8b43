/*
 * Plays taunt effects for enemy types currently in the game. Awake maps each configured actor's
 * runtime type to its chance. Whenever m_globalTimer exceeds m_globalCooldown and the CDMMain
 * module exists, Update walks the global creep counts, rolls each present type against its chance
 * and taunts through a random enemy of that type. A type that taunted goes on m_baseCooldown,
 * which drops by m_globalCooldown per tick rather than by elapsed time. Only CMindFlayerActor has
 * an effect, but other types with enemies still count as played.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CTauntSoundSystem : CCriticalComponent {

    Dictionary<Type, float> m_tauntInfoDict;

    Dictionary<Type, float> m_cooldownMap;
    float m_globalTimer;

    public CTauntSystemInfo[] m_tauntInfo;
    public float m_baseCooldown = 5;
    public float m_globalCooldown = 1;

    void Awake()
    {
        m_globalTimer = 0;

        m_tauntInfoDict = new Dictionary<Type, float>();

        for(int i = 0; i < m_tauntInfo.Length;i++)
        {
            // Two entries with the same actor type make Add throw.
            m_tauntInfoDict.Add(m_tauntInfo[i].m_actor.GetType(), m_tauntInfo[i].m_chance);
        }

        m_cooldownMap = new Dictionary<Type, float>();
    }
    void Update()
    {
        m_globalTimer += Time.deltaTime;

        if(m_globalTimer > m_globalCooldown && CDMMain.GetDMModule<CDMMain>() != null)
        {
            Dictionary<Type, int> map = CDMMain.GetDMModule<CDMMain>().GetGlobalCreepCount();

            foreach(KeyValuePair<Type, int> pair in map)
            {
                if(pair.Value > 0)
                {
                    float timer;

                    if(m_cooldownMap.TryGetValue(pair.Key, out timer))
                    {
                        // With base 5 and global 1, the timer goes 5, 4, 3, 2, 1, 0 over five
                        // ticks, and the sixth tick can roll again.
                        if(timer > 0)
                        {
                            m_cooldownMap[pair.Key] -= m_globalCooldown;
                        }
                        else
                        {
                            if(UnityEngine.Random.value < GetPercentage(pair.Key))
                            {
                                if(PlayEffect(pair.Key))
                                    m_cooldownMap[pair.Key] = m_baseCooldown;
                            }
                        }
                    }
                    else
                    {
                        // A type seen for the first time starts with no cooldown and is rolled on
                        // the same tick.
                        m_cooldownMap.Add(pair.Key, 0);

                        if(UnityEngine.Random.value < GetPercentage(pair.Key))
                        {
                            if(PlayEffect(pair.Key))
                                m_cooldownMap[pair.Key] = m_baseCooldown;
                        }
                    }
                }
            }

            // The timer resets to zero rather than subtracting, so time past the threshold is
            // dropped.
            m_globalTimer = 0;
        }
    }

    bool PlayEffect(Type type)
    {
        GameObject[] gameObjects = CDMMain.GetDMModule<CDMMain>().GetInGameEnemyListByType(type);

        if(gameObjects.Length > 0)
        {
            // Random.Range with ints excludes the upper bound, so the index stays valid.
            GameObject enemy = gameObjects[UnityEngine.Random.Range(0, gameObjects.Length)];

            if(type == typeof(CMindFlayerActor))
                CFxManager.StaticPlay("Enemies/MindFlayer/Taunt", enemy);

            return true;
        }

        return false;
    }

    float GetPercentage(Type type)
    {
        foreach(var entry in m_tauntInfoDict)
        {
            if( entry.Key == type )
                return entry.Value;
        }

        // Unlisted types get 0, and Random.value is never below 0, so they never taunt.
        return 0.0f;
    }

    [Serializable]
    public class CTauntSystemInfo
    {
        public CActor m_actor;
        public float m_chance;
    }
}
