/*
 * Holds an actor's life, armor and a rolling damage total. TakeDamage applies armor, adds to the
 * total, then sets life. Reaching zero raises ON_ZERO_LIFE and locks most actions through a death
 * semaphore, which Revive unlocks after a delay. Damage is added to the total and scheduled to
 * leave it after m_dpsSampleSeconds, so GetDps reports recent damage per second and DPS_ALERT
 * fires above m_dpsAlertValue.
 */
using UnityEngine;

public class CGPLife : CActorComponent
{
    public float m_armor;

    private int m_dpsCounter;

    public int m_maxLife = 12;
    public float m_dpsSampleSeconds = 20;
    public float m_dpsAlertValue = 20;
    private float m_dpsValue;

    public int m_deathAnimationEndFrame;

    private int m_life;

    private IRulesSemaphore m_deathSem;

    private void Awake()
    {
        m_life = m_maxLife;
        if(Actor != null)
            m_deathSem = Actor.GetSemaphore(new[]{ERules.INTERACT, ERules.ATTACK, ERules.CAST, ERules.ROLL, ERules.TURN, ERules.WALK, ERules.MOVE});
    }

    public void TakeDamage(int p_damage)
    {
        TakeDamage(p_damage, false);
    }

    public void TakeDamage(int p_damage, bool useArmor)
    {
        if(IsDead())
        {
            return;
        }
        int damage = p_damage;
        if(useArmor)
        {
            // Armor 1 or more blocks everything. Below that, damage is scaled, truncated and kept
            // at least 1. For example, armor 0.5 on 5 damage gives (int)2.5 = 2, and armor 0.9 on
            // 1 damage gives 1.
            if (GetArmor() == 1)
            {
                damage = 0;
            }
            else
            {
                damage = Mathf.Max((int) (p_damage*(1f - GetArmor())), 1);
            }
        }
        // The damage is recorded for the DPS figure before life changes, including damage dealt by
        // the killing blow.
        CalculateDps(damage);
        SetLife(m_life - damage);
    }

    private void CalculateDps(int damage)
    {
        m_dpsCounter += damage;
        // Each hit schedules its own removal, so the counter holds only damage from the last
        // m_dpsSampleSeconds.
        CallAsync(m_dpsSampleSeconds, delegate
                                          {
                                              m_dpsCounter -= damage;
                                              m_dpsValue = GetDps();
                                          });
        m_dpsValue = GetDps();
        if(m_dpsValue > m_dpsAlertValue)
            Actor.TriggerEvent(EEvents.DPS_ALERT);
    }

    public bool WillDie(int p_damage)
    {
        // Same armor scaling as TakeDamage, but without the minimum of 1 or the full-block case.
        // For example, armor 0.5 on 1 damage gives 0 here.
        int damage = (int)(p_damage * (1f - GetArmor()));
        return m_life - damage <= 0;
    }

    public void SetLife(int p_life)
    {
        if(IsDead())
        {
            return;
        }
        // Reports the change as a signed difference before storing it, and without clamping. For
        // example, life 10 set to 7 reports -3, and a heal past the maximum reports the unclamped
        // gain.
        EventEngine.TriggerEvent(EEvents.CHANGE_LIFE, p_life - m_life);
        m_life = p_life;
        m_life = Mathf.Min(m_maxLife, m_life);
        if(m_life <= 0)
        {
            m_life = 0;
            EventEngine.TriggerEvent(EEvents.ON_ZERO_LIFE, Actor.GetCurrentCmd());
          // After this, IsDead is true, so SetLife, TakeDamage and ChangeMaxLife return early
          // until Revive sets life again.
          m_deathSem.Lock();
        }
    }

    public void MultiplyMaxLife(float mult)
    {
        // Converts a multiplier into an additive change. For example, max 12 with mult 1.5 gives
        // 18 - 12 = 6.
        int boost = ((int)(m_maxLife*mult)) - m_maxLife;
        ChangeMaxLife(boost);
    }

    public void ChangeMaxLife(int boost)
    {
        if(IsDead())
        {
            return;
        }
        m_maxLife += boost;
        if(boost > 0)
        {
            // A raise also heals by the same amount, capped at the new maximum. For example, life
            // 5 of 12 with boost 6 becomes 11 of 18.
            m_life += boost;
            m_life = Mathf.Min(m_maxLife, m_life);
        }
        else
        {
            // A cut lowers life only if life stays above zero. For example, life 5 of 12 with
            // boost -6 leaves life 5 of 6, while life 3 would also stay 3.
            if(m_life + boost > 0)
            {
                m_life += boost;
            }
        }
    }

    public void Revive(int life)
    {
        m_life = life;
        // Sets life directly, with no clamp and no CHANGE_LIFE event. It unlocks the death
        // semaphore after the delay only if it is still locked.
        CallAsync(m_deathAnimationEndFrame, delegate
                                                { 
                              if(!m_deathSem.IsFree())
                                  m_deathSem.Unlock();
                                                }
            );
    }

    public void Die()
    {
        SetLife(0);
    }

    public void SetMaxLife(int maxLife)
    {
        // Keeps the same fraction of life. For example, 6 of 12 becomes 10 of 20; the result is
        // truncated, so 1 of 3 becoming max 4 gives 1.
        float percentLife = ((float)m_life)/((float)m_maxLife);
        m_maxLife = maxLife;
        m_life = (int)(percentLife * m_maxLife);
    }
    #region Getter/Setters
    public int GetMaxLife()
    {
        return m_maxLife;
    }

    public int GetLife()
    {
        return m_life;
    }

    public bool IsDead()
    {
        return m_life <= 0;
    }

    public float GetDps()
    {
        // For example, 40 damage within a 20-second sample gives 2.
        return m_dpsCounter/m_dpsSampleSeconds;
    }

    public float GetLifePercent()
    {
        return ((float) m_life)/((float) m_maxLife);
    }

    public void ChangeArmor(float val)
    {
        m_armor += val;
    }

    public float GetArmor()
    {
        return Mathf.Min(1f, m_armor);
    }
    #endregion
    private ERulesReturn Cant(ERules id)
    {
        return IsDead() ? ERulesReturn.YES : ERulesReturn.DONT_CARE;
    }

    override public bool HasSomethingToSerialize()
    {
        return true;
    }

    public override void Serialize(BitStream str)
    {
        // Fields are written and read in the same order; Deserialize must keep this order.
        str.Serialize(ref m_life);
        str.Serialize(ref m_maxLife);
        str.Serialize(ref m_armor);
    }

    public override void Deserialize(BitStream str)
    {
        str.Serialize(ref m_life);
        str.Serialize(ref m_maxLife);
        str.Serialize(ref m_armor);
    }
}
