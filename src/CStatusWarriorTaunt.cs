/*
 * Non-singleton clocked status for a taunting warrior. On focus it adds aggro and invincibility
 * statuses, shows a shell and locks attack and cast. Each tick it taunts every basic or special
 * enemy the faction can hit, once each, and in the last two seconds hides the shell and unlocks.
 * Exit removes only the two statuses it added.
 */
using UnityEngine;
using System.Collections.Generic;

    public class CStatusWarriorTaunt : CTimeBasedStatus, IClockedStatus
    {
        CStatusInvincible m_invStatus;
        CStatusChangeAggro m_aggroStatus;
        IRulesSemaphore m_sem;

        List<GameObject> m_hasBeenTaunted = new List<GameObject>();

        public CStatusWarriorTaunt(CActor actor, float dueTime, float invDuration, float aggroValue, bool isPermanent)
            : base(actor, dueTime, isPermanent, false)
        {
            m_aggroStatus = new CStatusChangeAggro(actor, dueTime, aggroValue, false);
            m_invStatus = new CStatusInvincible(actor, invDuration, false);
			
			m_sem = m_actor.GetSemaphore(ERules.ATTACK, ERules.CAST);
        }

        public override void OnEnterFocus()
        {
            m_actor.AddStatus(m_aggroStatus);
            m_actor.AddStatus(m_invStatus);
            m_actor.TriggerEvent(EEvents.ON_WARRIOR_SHOW_TAUNT_SHELL);
			m_sem.Lock();
        }

        public void Tick()
        {
			// The IsFree check makes the hide and unlock run once, not on every tick under two
			// seconds.
			if(GetTimeLeft() < 2 && !m_sem.IsFree())
			{
				m_actor.TriggerEvent(EEvents.ON_WARRIOR_HIDE_TAUNT_SHELL);
				m_sem.Unlock();
			}

            IFaction faction = m_actor.GetFaction();
            IList<CActor> enemies = faction.GetAllIHitInRange(m_actor.transform.position, float.PositiveInfinity);

            foreach (CActor a in enemies)
            {
                CEnemyActor enemy = a as CEnemyActor;
                
                if (enemy != null)
                {
                    if (enemy.IsBasicEnemy() || enemy.IsSpecialEnemy())
                    {
                        if (m_hasBeenTaunted.Contains(a.gameObject))
                            continue;

                        CStatusSystem s = a.GetComponent<CStatusSystem>();

                        // Enemies without a status system are not recorded, so they are checked
                        // again on the next tick.
                        if (s)
                        {
                            m_hasBeenTaunted.Add(a.gameObject);
                            // The taunt lasts for the time this status has left.
                            a.ExternalExecute(new CWarriorTauntCmd(m_actor, GetTimeLeft()));
                        }
                    }
                }

            }
        }

        public override void OnExitFocus()
        {
			m_actor.RemoveThisStatusOnly(m_aggroStatus);
            m_actor.RemoveThisStatusOnly(m_invStatus);
        }

        public override float GetPriority()
        {
            return m_invStatus.GetTimeLeft();
        }
    }
