/*
 * Keeps an actor's statuses grouped by exact runtime type and drives their lifecycle. AddStatus
 * gives focus, Update ticks clocked statuses and removes finished ones, and the Remove methods
 * only mark statuses done. In a singleton list only the first unfinished entry, ordered by
 * priority, holds focus; in a non-singleton list every entry holds focus. Finished entries stay in
 * their lists until the next Update removes them, and reaching zero life marks every status that
 * has a source as done.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CStatusSystem : CActorComponent
{
    public bool m_debug = false;
    /// <summary>
    /// Keyed by GetType(), so a status is found only through its own class, not through a base
    /// class.
    /// </summary>
    private Dictionary<Type, List<CBaseStatus>> m_statusMap = new Dictionary<Type, List<CBaseStatus>>();

    void Awake()
    {
        EventEngine.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(Dead));
    }

    void Update()
    {
        if (m_statusMap == null)
        {
            Debug.LogWarning("m_statusMap is null");
            return;
        }

        foreach (KeyValuePair<Type, List<CBaseStatus>> entry in m_statusMap)
        {
            //If status is clocked make it tick
            if (typeof(IClockedStatus).IsAssignableFrom(entry.Key))
            {
                if (entry.Value.Count > 0)
                {
                    // For a singleton list only the head is ticked, since only it holds focus.
                    if (entry.Value[0].IsSingleton())
                    {
                        if (!entry.Value[0]._IsDone())
                            ((IClockedStatus)entry.Value[0]).Tick();
                    }
                    else
                    {
                        foreach (CBaseStatus s in entry.Value)
                        {
                            if (!s._IsDone())
                                ((IClockedStatus)s).Tick();
                        }
                    }
                }
            }

            //End done
            for (int i = entry.Value.Count - 1; i >= 0; i--)
            {
                if (m_debug)
                    Debug.Log(((List<CBaseStatus>)entry.Value).GetType().Name + "[" + i + "]");
                // Walks backward so RemoveAt leaves the unvisited indices valid. Example: for
                // singleton [A done, B done, C], B is removed with no focus change because it
                // never had focus; then A exits focus and C, now at index 1, enters.
                if (entry.Value[i]._IsDone())
                {
                    if (!entry.Value[i].IsSingleton())
                        entry.Value[i]._OnExitFocus();
                    else
                    {
                        if (i == 0)
                        {
                            entry.Value[0]._OnExitFocus();
                            for (int j = 1; j < entry.Value.Count; j++)
                            {
                                if (!entry.Value[j]._IsDone())
                                {
                                    entry.Value[j]._OnEnterFocus();
                                    break;
                                }
                            }
                        }
                    }

                    entry.Value[i]._OnRemove();
                    entry.Value.RemoveAt(i);
                }
            }
        }
    }

    //Adds a new status, singleton statuses are ordered by priority
    public CBaseStatus AddStatus(global::CBaseStatus status)
    {
        List<CBaseStatus> list;
        Type type = status.GetType();

        // A first status of a new type gets focus at once. In an existing list, a singleton gets
        // focus directly only if the list was empty; otherwise Reorganize decides by priority.
        if (m_statusMap.TryGetValue(type, out list))
        {
            list.Add(status);
            if (status.IsSingleton())
            {
                if (list.Count == 1)
                    status._OnEnterFocus();
                else
                    Reorganize(list);
            }
            else
            {
                status._OnEnterFocus();
            }
        }
        else
        {
            status._OnEnterFocus();
            list = new List<CBaseStatus>();
            list.Add(status);
            m_statusMap.Add(type, list);
        }

        return status;
    }

    public void RemoveStatus<T>() where T : CBaseStatus
    {
        List<CBaseStatus> list;
        m_statusMap.TryGetValue(typeof(T), out list);

        if (list == null)
            return;

        // Marks every status of type T as done; the actual removal waits for Update.
        for (int i = 0; i < list.Count; i++)
            list[i].SetDone(true);
        // Hands focus on at once rather than waiting for the next Update.
        ReorganizeForDone(list);
    }

    public void RemoveStatus<T>(CActor source) where T : CBaseStatus
    {
        List<CBaseStatus> list;
        m_statusMap.TryGetValue(typeof(T), out list);

        if (list == null)
            return;

        // Only statuses from this source, compared by reference, are marked.
        for (int i = 0; i < list.Count; i++)
            if (list[i].Source == source)
                list[i].SetDone(true);
        ReorganizeForDone(list);
    }

    public void RemoveThisStatusOnly(CBaseStatus status)
    {
        List<CBaseStatus> list;
        m_statusMap.TryGetValue(status.GetType(), out list);

        if (list == null)
            return;

        for (int i = 0; i < list.Count; i++)
        {
            if (status == list[i])
            {
                list[i].SetDone(true);
                ReorganizeForDone(list);
                break;
            }
        }
    }

    public void RemoveAllStatus()
    {
        foreach (KeyValuePair<Type, List<CBaseStatus>> entry in m_statusMap)
        {
            for (int i = entry.Value.Count - 1; i >= 0; i--)
            {
                // Statuses with no source are left running.
                if (entry.Value[i].Source != null)
                    entry.Value[i].SetDone(true);
            }
        }
    }

    //Internal , do not use
    private void Reorganize(List<CBaseStatus> list)
    {
        // Searches all entries but the last, which AddStatus just appended, to find the one that
        // held focus before the add.
        CBaseStatus oldFirst = FirstNotDone(list, list.Count - 1);

        // Sorts by descending priority, and on a tie puts the previously focused entry first, so
        // an equal newcomer does not take focus. Example with CStatusTimeWarp: with 0.5 focused,
        // adding 0.8 sorts it to the front, so 0.5 exits and 0.8 enters.
        list.Sort(delegate(CBaseStatus s1, CBaseStatus s2) {
            int ret = s2.GetPriority().CompareTo(s1.GetPriority());
            if (ret == 0)
            {
                if (s2 == oldFirst)
                    ret = 1;
                else
                    ret = -1;
            }
            return ret;
        });

        // Focus moves only when the first unfinished entry changed, so the effect is never applied twice.
        CBaseStatus newFirst = FirstNotDone(list, list.Count);
        if (newFirst != oldFirst)
        {
            if (oldFirst != null)
                oldFirst._OnExitFocus();
            if (newFirst != null)
                newFirst._OnEnterFocus();
        }
    }

    private static CBaseStatus FirstNotDone(List<CBaseStatus> list, int count)
    {
        for (int i = 0; i < count; i++)
            if (!list[i]._IsDone())
                return list[i];
        return null;
    }

    private void ReorganizeForDone(List<CBaseStatus> list)
    {
        if (list.Count <= 0)
            return;
        // Only a done head matters, since done entries behind it in a singleton list never held
        // focus. For a non-singleton list only the head exits here; other done entries exit when
        // Update removes them.
        if (list[0]._IsDone())
        {
            list[0]._OnExitFocus();
            if (!list[0].IsSingleton())
                return;
            if (list.Count > 1)
                for (int i = 1; i < list.Count; i++)
                    if (!list[i]._IsDone())
                    {
                        list[i]._OnEnterFocus();
                        break;
                    }
        }
    }

    public T GetStatus<T>() where T : CBaseStatus
    {
        List<CBaseStatus> list;
        m_statusMap.TryGetValue(typeof(T), out list);
        if (list == null || list.Count == 0)
            return null;

        // Returns the head, which may already be done but not yet removed by Update.
        return (T)list[0];
    }

    public List<CBaseStatus> GetStatusList<T>() where T : CBaseStatus
    {
        List<CBaseStatus> list;
        m_statusMap.TryGetValue(typeof(T), out list);
        return list;

    }

    public bool HasStatus<T>() where T : CBaseStatus
    {
        List<CBaseStatus> list;
        m_statusMap.TryGetValue(typeof(T), out list);

        // True only when the list is non-empty and no entry is done; a single done entry makes it
        // false.
        if (list != null && list.Count > 0)
        {
            bool ret = true;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i]._IsDone())
                    ret = false;
            }
            return ret;
        }

        return false;
    }

    void Dead(EEvents id, object data)
    {
        RemoveAllStatus();
    }
}
