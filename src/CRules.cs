/*
 * Decides whether an actor may do something, per rule type: a rule passes when every registered
 * callback for it does not return NO and its semaphore is not locked, and every rule other than
 * ALL also requires ALL to pass. Each rule value gets one shared counting semaphore at
 * construction; GetSemaphore hands out groups over those shared semaphores, so several callers can
 * lock the same rule and it stays blocked until all of them unlock.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System;

public class CRules
{
    /// <summary>
    /// Read when an instance is constructed and on each GetSemaphore call.
    /// </summary>
    public static bool IsDebugging = false;
    Dictionary<ERules, List<CanRule>> m_rules;
    Dictionary<ERules, IRulesSemaphore> m_semaphores;
    /// <summary>
    /// Per rule, every group handed out for it; only created when IsDebugging was set at
    /// construction.
    /// </summary>
    Dictionary<ERules, List<IRulesSemaphore>> m_createdSemaphores;
    
    public CRules()
    {
        ERulesEqualityComparer c = new ERulesEqualityComparer();

        m_rules = new Dictionary<ERules, List<CanRule>>(16, c);
        m_semaphores = new Dictionary<ERules, IRulesSemaphore>(16, c);

        if (IsDebugging)
            m_createdSemaphores = new Dictionary<ERules, List<IRulesSemaphore>>(16, c);

        ERules[] types = (ERules[])Enum.GetValues(typeof(ERules));
        foreach (ERules type in types)
        {
            // Every enum value gets an entry, so lookups by rule never miss.
            m_rules[type] = new List<CanRule>();
            m_semaphores[type] = new CRulesSemaphore(type, this);

            if (IsDebugging)
                m_createdSemaphores.Add(type, new List<IRulesSemaphore>());
        }
    }

    public Dictionary<ERules, List<CanRule>> GetRuleDictionary()
    {
        return m_rules;
    }

    public Dictionary<ERules, List<IRulesSemaphore>> GetSemaphoreDictionary()
    {
        return m_createdSemaphores;
    }

    public IRulesSemaphore GetSemaphore(params ERules[] rule) 
    {
        // The group holds the shared per-rule semaphores, so locking it raises their counts for
        // every caller of CanAnd.
        CRuleSemaphoreGroup semGroup = new CRuleSemaphoreGroup();

        if (IsDebugging)
            semGroup.SetCreator(CUnityUtils.GetLastFunction());
        
        foreach (ERules type in rule)
        {
            semGroup.AddSemaphore(m_semaphores[type]);

            if (IsDebugging)
            {
                m_createdSemaphores[type].Add(semGroup);
            }
        }

        return semGroup;
    }

    /// <summary>
    /// Counting lock for one rule: two groups locking WALK give a count of 2, and one unlock leaves
    /// it at 1, still blocked.
    /// </summary>
    class CRulesSemaphore : IRulesSemaphore
    {
        private int m_count;        
        public ERules m_rule;
        CRules m_owner;

        public CRulesSemaphore(ERules rule, CRules owner)
        {
            m_rule = rule;
            m_owner = owner;
        }

        public bool IsFree()
        {
            // Combines the local lock count with the rule's callbacks, so a callback returning NO
            // also makes the semaphore not free.
            return m_count <= 0 && m_owner.CanAnd2(m_rule);
        }
        public void Lock()
        {
            m_count++;
        }

        public void Unlock()
        {
            // Never goes below zero, so extra unlocks cannot pre-free a later lock.
            if (m_count > 0)
            {
                m_count--;
            }
        }

        public void UnlockIfNotFree()
        {
            if (!IsFree())
                Unlock();
        }

        public void LockIfFree()
        {
            if (IsFree())
                Lock();
        }

        public void RegistLockCallback(LockCallback d) { }

        public ERules GetRule()
        {
            return m_rule;
        }

        public bool IsLocalLocked()
        {
            return m_count > 0;
        }

        public string GetCreator()
        {
            return null;
        }
    }

    class ERulesEqualityComparer : IEqualityComparer<ERules>
    {
        public ERulesEqualityComparer() { }

        public bool Equals(ERules x, ERules y)
        {
            return x == y;
        }

        public int GetHashCode(ERules obj)
        {
            // Hashes by the enum's integer value.
            return (int)obj;
        }
    }

    protected bool CanAnd2(ERules rule)
    {
        List<CanRule> canRules = m_rules[rule];
        int count = canRules.Count;
        // An empty list passes; a single NO vetoes regardless of the others.
        for (int i = 0; i < count; ++i)
        {
            if (canRules[i](rule) == ERulesReturn.NO)
                return false;
        }

        return true;
    }

    public bool CanAnd(ERules rule)
    {
        bool other = true;
        if (rule != ERules.ALL)
        {
            // Example: CanAnd(WALK) first evaluates ALL, then WALK's own semaphore, which includes
            // WALK's callbacks.
            other = CanAnd(ERules.ALL);
        }

        if (!m_semaphores[rule].IsFree())
            return false;

        return (true) && other;
    }

    public void AddRule(ERules r, CanRule func)
    {
        m_rules[r].Add(func);
    }

    public void RemoveRule(ERules r, CanRule func)
    {
        m_rules[r].Remove(func);
    }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();

        foreach (ERules t in Enum.GetValues(typeof(ERules)))
        {
            sb.Append(t.ToString()).Append(": \n");
            bool aggregated = true;

            foreach (CanRule func in m_rules[t])
            {
                object target = func.Target;
                ERulesReturn result = func(t);

                if (result == ERulesReturn.NO)
                    aggregated = false;

                sb.Append("  ").Append(target).Append(" : ").Append(func(t)).Append("\n");
            }
            sb.Append("Result: " + aggregated + "\n\n");
        }

        return sb.ToString();
    }
}

/// <summary>
/// Locks and unlocks a set of semaphores together; the locked flag ensures one group adds at most
/// one to each shared counter.
/// </summary>
internal class CRuleSemaphoreGroup : IRulesSemaphore
{
    private IList<IRulesSemaphore> m_semaphors;
    private bool locked;

    private string creator;

    List<LockCallback> m_lockCallbacks = new List<LockCallback>();

    public CRuleSemaphoreGroup()
    {
        m_semaphors = new List<IRulesSemaphore>();
    }

    public CRuleSemaphoreGroup(IList<IRulesSemaphore> semaphors)
    {
        m_semaphors = semaphors;
    }

    public void UnlockIfNotFree()
    {
        if (!IsFree())
            Unlock();
    }

    public void LockIfFree()
    {
        if (IsFree())
            Lock();
    }

    public bool IsFree()
    {
        foreach (IRulesSemaphore s in m_semaphors)
        {
            if (!s.IsFree())
                return false;
        }
        return true;
    }

    public void Lock()
    {
        // Without this check a second Lock would raise the shared counts again and one Unlock
        // would not undo it.
        if (locked)
            return;

        foreach (IRulesSemaphore s in m_semaphors)
        {
            s.Lock();
            locked = true;
        }
    }

    public void Unlock()
    {
        // Only undoes the counts this group added.
        if (!locked)
            return;

        foreach (IRulesSemaphore s in m_semaphors)
        {
            s.Unlock();
            locked = false;
        }
    }

    public void AddSemaphore(IRulesSemaphore s)
    {
        m_semaphors.Add(s);
    }

	public void RegistLockCallback(LockCallback d)
	{
		m_lockCallbacks.Add(d);
	}

    public ERules GetRule()
    {
        return ERules.WALK;
    }

    public void SetCreator(string p_creator)
    {
        int findIndex = p_creator.IndexOf("(at");
        if (findIndex != -1)
        {
            creator = p_creator.Substring(0, p_creator.IndexOf("(at"));
        }
        else
        {
            creator = p_creator;
        }
    }

    public bool IsLocalLocked()
    {
        return locked;
    }

    public string GetCreator()
    {
        return creator;
    }
}
