/*
 * Ranged attack that gets stronger with each deploy in a row. Each deploy raises the level until
 * it reaches the last cooldown index, and each level brings its own cooldown, projectile and
 * command holder. Any hit, or the actor starting to move, drops the level back to 0. The lists are
 * indexed by level, and m_levelProjectile maps a level to an index into m_projectiles and
 * m_commandHolders.
 */
using UnityEngine;
using System.Collections.Generic;

public class CEvolvingRangedAtack : CRangedAttack2
{
    public List<float> m_cooldowns;
    public List<int> m_levelProjectile;
    public List<GameObject> m_projectiles;
    public List<GameObject> m_commandHolders;
    /// <summary>
    /// This starts at -1 so that the ResetLevel call in Awake sees a change and loads the values
    /// for level 0.
    /// </summary>
    private int m_attLevel = -1;

    private int LevelCap
    {
        get
        {
            // This is the highest level index. With three cooldowns the levels run from 0 to 2.
            return m_cooldowns.Count - 1;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(ResetLevel));
        Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(ResetLevel));
        ResetLevel();
    }

    public void ResetLevel(EEvents id, object data)
    {
        ResetLevel();
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();
        NextLevel();
    }

    private void UpdateProjectile()
    {
        m_cooldown = m_cooldowns[m_attLevel];
        m_projectile = m_projectiles[m_levelProjectile[m_attLevel]];
        m_commandHolder = m_commandHolders[m_levelProjectile[m_attLevel]];
    }

    private void NextLevel()
    {
        // At the cap, later deploys keep the values of the top level.
        if (m_attLevel < LevelCap)
        {
            m_attLevel++;
            UpdateProjectile();
        }
    }

    public void ResetLevel()
    {
        // When the level is already 0, nothing is reloaded.
        if(m_attLevel != 0)
        {
            m_attLevel = 0;
            UpdateProjectile();
        }
    }
}
