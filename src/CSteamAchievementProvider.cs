/*
 * Hands out Steam-backed achievements, caching one wrapper per EAchievements value. Each wrapper
 * uses the enum member's name as the Steam achievement name. Every call returns false when Steam
 * is not initialized. Store commits pending stat and achievement changes through the shared CSteam
 * interface.
 */
using System.Collections.Generic;
using ManagedSteam;
using UnityEngine;

public class CSteamAchievementProvider : IAchievementProvider
{
    private Dictionary<EAchievements, CSteamAchievement> m_achievements = new Dictionary<EAchievements, CSteamAchievement>();

    public IAchievement Provide(EAchievements p_achievement)
    {
        CSteamAchievement achievement = null;
        // Wrappers are created lazily, so repeated calls for the same value return the same
        // instance.
        if (!m_achievements.TryGetValue(p_achievement, out achievement))
        {
            achievement = new CSteamAchievement(p_achievement);
            m_achievements.Add(p_achievement, achievement);
        }
        return achievement;
    }

    public bool Store()
    {
        if (!CSteam.IsInitialized())
        {
            return false;
        }

        return CSteam.SteamInterface.Stats.StoreStats();
    }
}

class CSteamAchievement : IAchievement
{
    private EAchievements m_achievement;

    public CSteamAchievement(EAchievements p_achievement)
    {
        m_achievement = p_achievement;
    }
     
    /// <summary>
    /// Returns true only if setting succeeds and, when p_store is set, storing also succeeds;
    /// without p_store, storeValue stays true and the result is just the set.
    /// </summary>
    public bool Unlock(bool p_store)
    {
        Debug.LogWarning("####################ABRI " + m_achievement);
        if (!CSteam.IsInitialized())
        {
            return false;
        }

        bool returnValue = true;
        bool storeValue = true;

        IStats iStats = CSteam.SteamInterface.Stats;

        // The Steam achievement name is the enum member's name, not its number.
        returnValue = iStats.SetAchievement(m_achievement.ToString());

        if (p_store)
        {
            storeValue = iStats.StoreStats();
        }

        return returnValue && storeValue;
    }

    public bool IsUnlocked()
    {
        if (!CSteam.IsInitialized())
        {
            return false;
        }

        uint tDateTime = 0;
        bool tDone = false;
        // The unlock time is read but discarded; only the achieved flag is returned.
        CSteam.SteamInterface.Stats.GetAchievementAndUnlockTime(m_achievement.ToString(), out tDone, out tDateTime);
        return tDone;
    }

    public bool Reset()
    {
        if (!CSteam.IsInitialized())
        {
            return false;
        }

        // The clear is not stored here; it stays pending until Store or an Unlock with p_store
        // runs.
        return CSteam.SteamInterface.Stats.ClearAchievement(m_achievement.ToString());
    }

}
