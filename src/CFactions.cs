/*
 * Keeps one shared registry of named factions and how they relate: which factions each one
 * attacks, which attack it, and which it aids. SetParent links factions into a tree. Relation
 * checks and range queries add in what ancestors hold, while GetMembers collects members downward
 * through children. StartHitting and StopHitting change both sides, so a target's hitter list
 * follows the attacker's hit list. A range query visits the members of each related faction and of
 * that faction's ancestors, keeps those within range by squared distance, and drops repeats
 * through one static set that is emptied before it returns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Linq;

public class CFactions
{
    public class CFaction : IFaction
    {
        /// <summary>
        /// Scratch set that every faction shares to drop duplicate actors within one
        /// GetFromListInRange call; that call clears it before returning.
        /// </summary>
        private static readonly HashSet<CActor> contain = new HashSet<CActor>();

        private string m_name;
        /// <summary>
        /// Factions this one attacks. The target's m_hitMe is updated to match through AddHitter
        /// and RemoveHitter.
        /// </summary>
        private IList<IFaction> m_iHit = new List<IFaction>();
        /// <summary>
        /// Factions recorded as attacking this one. It is written only by other factions'
        /// StartHitting and StopHitting.
        /// </summary>
        private IList<IFaction> m_hitMe = new List<IFaction>();
        private IList<IFaction> m_iAid = new List<IFaction>();
        private IList<CActor> m_members = new List<CActor>();
        /// <summary>
        /// Direct children. SetParent keeps this list in step with each child's m_parent.
        /// </summary>
        private List<CFaction> m_childs = new List<CFaction>();
        /// <summary>
        /// GetFaction sets this false when it creates a faction, and FreeAll sets it back to true;
        /// DoesFactionExists reads it.
        /// </summary>
        private bool m_isfree = true;

        private CFaction m_parent;
    
        public CFaction(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// Removes this faction from the old parent's child list before adding it to the new one,
        /// so it sits in at most one child list. Null makes it a root. The cast requires f to be a
        /// CFaction or null.
        /// </summary>
        public void SetParent(IFaction f)
        {
            if(m_parent != null)
            {
                m_parent.m_childs.Remove(this);
            }
            m_parent = (CFaction)f;
            if (m_parent != null)
            {
                m_parent.m_childs.Add(this);
            }
        }

        public IFaction GetParent()
        {
            return m_parent;
        }

        public void AddMember(CActor p_actor)
        {
            m_members.Add(p_actor);
        }

        public void RemoveMember(CActor p_actor)
        {
            m_members.Remove(p_actor);
        }

        /// <summary>
        /// Builds a new list with own members first, then every descendant's, depth first. For
        /// example, a root holding A and B with one child holding C returns A, B, C.
        /// </summary>
        public IList<CActor> GetMembers()
        {
            List<CActor> list = new List<CActor>(m_members);
            foreach (CFaction child in m_childs)
            {
                list.AddRange(child.GetMembers());
            }
            return list;
        }

        /// <summary>
        /// True when this faction or any of its ancestors lists f as aided.
        /// </summary>
        public bool IAid(IFaction f)
        {
            if(m_parent != null)
            {
                return m_parent.IAid(f) || m_iAid.Contains(f);
            }
            return m_iAid.Contains(f);
        }
        public void StartAiding(IFaction f)
        {
            if(!m_iAid.Contains(f))
            {
                m_iAid.Add(f);
            }
        }

        /// <summary>
        /// Returns the field itself, so changes made through the result change this faction.
        /// </summary>
        public IList<IFaction> GetAllFactionIHit()
        {
            return m_iHit;
        }
    
        public void StopAiding(IFaction f)
        {
            m_iAid.Remove(f);
        }

        public string GetName()
        {
            return m_name;
        }

        /// <summary>
        /// Checks this faction's own hit list, then each ancestor's, then whether f's parent lists
        /// this faction as a hitter. That last step recurses into HitMe with the roles swapped, so
        /// hitting a faction also covers its direct children. f must be a CFaction.
        /// </summary>
        public bool IHit(IFaction f)
        {
            if(m_iHit.Contains(f))
            {
                return true;
            }
            if(m_parent != null && m_parent.IHit(f))
            {
                return true;
            }
            CFaction client = (CFaction)f;
            if(client.m_parent != null)
            {
                return client.m_parent.HitMe(this);
            }
            return false;
        }

        /// <summary>
        /// Mirror of IHit. It checks own hitters, then ancestors' hitters, then whether f's parent
        /// hits this faction.
        /// </summary>
        public bool HitMe(IFaction f)
        {
            if (m_hitMe.Contains(f))
            {
                return true;
            }
            if (m_parent != null && m_parent.HitMe(f))
            {
                return true;
            }
            CFaction client = (CFaction)f;
            if (client.m_parent != null)
            {
                return client.m_parent.IHit(this);
            }
            return false;
        }

        /// <summary>
        /// Adds f only once, then registers this faction on f as a hitter. AddHitter also skips
        /// duplicates, so repeated calls leave both lists as they were.
        /// </summary>
        public void StartHitting(IFaction f)
        {
            if(!m_iHit.Contains(f))
            {
                m_iHit.Add(f);
            }
            CFaction f2 = (CFaction)f;
            f2.AddHitter(this);
        }

        public void StopHitting(IFaction f)
        {
            m_iHit.Remove(f);
            CFaction f2 = (CFaction)f;
            f2.RemoveHitter(this);
        }

        /// <summary>
        /// Merges own aid list with the direct parent's own aid list, skipping factions already
        /// present, then gathers members in range. Grandparents' lists are not merged here.
        /// </summary>
        public IList<CActor> GetAllIAidInRange(Vector3 origin, float range)
        {
            if(m_parent != null)
            {
                List<IFaction> aid = new List<IFaction>(m_iAid);
                aid.AddRange(m_parent.GetAidFactions().Where(arg => !aid.Contains(arg)));
                return GetFromListInRange(aid, origin, range);
            }
            return GetFromListInRange(m_iAid, origin, range);
        }

        public IList<CActor> GetAllIHitInRange(Vector3 origin, float range)
        {
            if (m_parent != null)
            {
                List<IFaction> hit = new List<IFaction>(m_iHit);
                hit.AddRange(m_parent.GetHitFactions().Where(arg => !hit.Contains(arg)));
                return GetFromListInRange(hit, origin, range);
            }
            return GetFromListInRange(m_iHit, origin, range);
        }

        public IList<CActor> GetAllThatHitMeInRange(Vector3 origin, float range)
        {
            if (m_parent != null)
            {
                List<IFaction> hitMe = new List<IFaction>(m_hitMe);
                hitMe.AddRange(m_parent.GetHitMeFactions().Where(arg => !hitMe.Contains(arg)));
                return GetFromListInRange(hitMe, origin, range);
            }
            return GetFromListInRange(m_hitMe, origin, range);
        }

        public bool IsFree()
        {
            return m_isfree;
        }

        public void SetIsFree(bool val)
        {
            m_isfree = val;
        }

        /// <summary>
        /// Drops all three relation lists but keeps the name, parent, children and members.
        /// </summary>
        public void Clear()
        {
            m_iHit.Clear();
            m_hitMe.Clear();
            m_iAid.Clear();
        }

        public IEnumerable<IFaction> GetHitFactions()
        {
            return m_iHit;
        }

        public IEnumerable<IFaction> GetAidFactions()
        {
            return m_iAid;
        }

        public IEnumerable<IFaction> GetHitMeFactions()
        {
            return m_hitMe;
        }

        //An easy method for iterating over members without having to allocate member lists.
        private void ForEachMember(Action<CActor> p_func)
        {
            // Walks this faction and then each ancestor, never children. Members are visited from
            // last to first so the removal below never skips an entry still to be visited.
            for(CFaction f = this; f != null; f = f.m_parent)
            {
                IList<CActor> members = f.m_members;
                int szBefore = members.Count;
                for(int i = members.Count - 1;i >= 0;--i)
                {
                    CActor member = members[i];
                    if(member == null) // Deswap.
                    {
                        // Moves the last entry into the null slot and shrinks the list. Because i
                        // runs downward, the entry moved here was already visited.
                        members[i] = members[members.Count - 1];
                        members.RemoveAt(members.Count - 1);
                    }
                    else
                    {
                        p_func(members[i]);
                    }
                }
            }
        }

        private IList<CActor> GetFromListInRange(IList<IFaction> list, Vector3 origin, float range)
        {
            // The 4 per faction only sets the starting capacity; the list still grows as needed.
            List<CActor> ret = new List<CActor>(4 * list.Count);
            //Better use this, less ops.
            float rangeSqr = range * range;
            Action<CActor> apply 
                = delegate(CActor actor)
                      {
                          // Adds the squared x and z differences first and returns early if they
                          // already exceed the range, so y is added only when needed. Example:
                          // range 5 gives rangeSqr 25; a target 3 away in x and 4 in z sums to 25,
                          // which is not greater, so y is checked next.
                          Vector3 target = actor.transform.position;
                          float distanceSqrd = 0f;
                          float move = (target.x - origin.x);
                          distanceSqrd += move * move;
                          move = target.z - origin.z;
                          distanceSqrd += move * move;
                          if(distanceSqrd > rangeSqr)
                          {
                              return;
                          }
                          move = target.y - origin.y;
                          distanceSqrd += move * move;
                          if(distanceSqrd > rangeSqr)
                          {
                              return;
                          }
                          // Add returns false for an actor already collected through another
                          // faction or ancestor, so each actor appears once in the result.
                          if(contain.Add(actor))
                          {
                              ret.Add(actor);
                          }
                          return;
                      };
            foreach(IFaction f in list)
            {
                ((CFaction)f).ForEachMember(apply);
            }
            contain.Clear();
            return ret;
        }

        /// <summary>
        /// Called only by another faction's StartHitting, with that faction as f.
        /// </summary>
        private void AddHitter(IFaction f)
        {
            if(!m_hitMe.Contains(f))
            {
                m_hitMe.Add(f);
            }
        }

        private void RemoveHitter(IFaction f)
        {
            m_hitMe.Remove(f);
        }
    }

    /// <summary>
    /// Shared instance, created on first GetInstance() call.
    /// </summary>
    private static CFactions m_instance;

    private IDictionary<string, IFaction> m_allFactions = new Dictionary<string, IFaction>();

    private CFactions()
    {
    }

    public static CFactions GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new CFactions();
        }
        return m_instance;
    }

    /// <summary>
    /// Ignores its argument and returns a new registry that is not stored, so its factions stay
    /// apart from the shared instance.
    /// </summary>
    public static CFactions GetInstance(bool testing)
    {
        return new CFactions();
    }

    /// <summary>
    /// True only when the name is registered and not marked free. After FreeAll, every registered
    /// name reports false.
    /// </summary>
    public bool DoesFactionExists(string name)
    {
        IFaction faction;
        if(m_allFactions.TryGetValue(name, out faction))
        {
            return !((CFaction)faction).IsFree();
        }
        return false;
    }

    /// <summary>
    /// Clears relations and marks each faction free, but leaves the entries in the dictionary.
    /// GetFaction later returns those same objects.
    /// </summary>
    public void FreeAll()
    {
        var factions = m_allFactions.Values;
        foreach (CFaction faction in factions)
        {
            faction.Clear();
            faction.SetIsFree(true);
        }
    }

    /// <summary>
    /// Returns true when the name already exists. Otherwise it creates, stores and marks as not
    /// free a new faction, then returns false. Either way f is set on return.
    /// </summary>
    public bool GetFaction(string name, out IFaction f)
    {
        if(m_allFactions.TryGetValue(name, out f))
        {
            return true;
        }else
        {
            f = new CFaction(name);
            m_allFactions.Add(name, f);
            ((CFaction)f).SetIsFree(false);
        }
        return false;
    }

    /// <summary>
    /// The enum member's name is used as the registry key, so both enum overloads share entries
    /// with the string overload.
    /// </summary>
    public IFaction GetFaction(EFactions p_faction, out bool p_existing)
    {
        IFaction f;
        p_existing = GetFaction(p_faction.ToString(), out f);
        return f;
    }

    public IFaction GetFaction(EFactions p_faction )
    {
        IFaction f;
        GetFaction(p_faction.ToString(), out f);
        return f;
    }
}
