/*
 * Applies gameplay tweaks set up by designers and can undo them as a group. Each subclass's Apply
 * calls the Set/Enable/Disable helpers here. The first time a helper sees a given key, it stores a
 * callback that writes back the value it is about to overwrite; then it writes the new value.
 * Commit chains changers through the static m_actualState: before applying, a newly committed
 * changer takes over the previous one's callback dictionary, so the stored callbacks keep the
 * values from before the first changer in the chain. Unapply runs every stored callback and clears
 * the current state, while the kill and revive helpers act at once and record nothing to undo.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Parameterless restore callback; each one writes back a value captured when a helper first
/// changed it.
/// </summary>
public delegate void Unseter();

public abstract class CDesignChanger : CCriticalComponent
{
    /// <summary>
    /// Shared by every subclass: the changer committed last, or null before any Commit and after
    /// Unapply. Only Commit sets it and only Unapply clears it.
    /// </summary>
    static CDesignChanger m_actualState;

    /// <summary>
    /// Implemented by each subclass as a sequence of helper calls; caller is the object passed to
    /// Commit, used by helpers that need a component on it.
    /// </summary>
    protected abstract void Apply(GameObject caller);

    /// <summary>
    /// Maps a per-setting key to its restore callback. Helpers add a key only when it is absent, so
    /// the first value recorded per key is the one restored, and a repeated call with the same key
    /// only changes the live value.
    /// </summary>
    private Dictionary<string, Unseter> m_baseValues = new Dictionary<string, Unseter>();

    public void Commit(GameObject caller)
    {
        // Example: A changes the camera angle from 30 to 45 and records 30; B commits next and
        // takes A's dictionary. B sets 60 but finds the key already present, so Unapply still
        // writes back 30.
        if (m_actualState != null)
        {
            ApplyDiff(caller, m_actualState);
        }
        else
        {
            Apply(caller);
        }

        // Set after Apply so that ApplyDiff sees the previous changer, and so that the next Commit
        // or Unapply works on this one.
        m_actualState = this;
    }

    private void ApplyDiff(GameObject caller, CDesignChanger older)
    {
        // Takes over the older changer's callbacks, so the values it recorded stay the baseline
        // instead of being captured again from the already changed state.
        m_baseValues = older.m_baseValues;
        // The older changer gets a fresh empty dictionary, so the two no longer share one
        // instance.
        older.m_baseValues = new Dictionary<string, Unseter>();

        Apply(caller);
    }

    public static void Unapply()
    {
        if (m_actualState != null)
        {
            // Callbacks run in Dictionary enumeration order, which is not specified, so each
            // callback restores only the values it captured.
            var diffValues = m_actualState.m_baseValues.Values;
            foreach (var unseter in diffValues)
            {
                unseter();
            }
            // Cleared so that a later Commit starts a new chain through Apply rather than
            // ApplyDiff.
            m_actualState = null;
        }
    }

    /// <summary>
    /// Pattern shared by the setters below: fetch the target, record a restore callback under a
    /// fixed key if none exists, then write the new value. The closure captures the spawner found
    /// now, so undo writes to that same component.
    /// </summary>
    public void SetHotPotatoSpawnTime(GameObject go, float min, float max)
    {
        CFrogSpawner frog = go.GetComponent<CFrogSpawner>();

        // Min and max share one key, are captured together and are restored together.
        if (!m_baseValues.ContainsKey("SetHotPotatoSpawnTime"))
        {
            float oldMin = frog.m_minSpawnTime;
            float oldMax = frog.m_maxSpawnTime;

            m_baseValues.Add("SetHotPotatoSpawnTime", () =>
                {
                    frog.m_minSpawnTime = oldMin;
                    frog.m_maxSpawnTime = oldMax;
                });
        }

        frog.m_minSpawnTime = min;
        frog.m_maxSpawnTime = max;
    }

    public void SetHotPotatoSpawnMax(GameObject go, int spawnMax)
    {
        CFrogSpawner frog = go.GetComponent<CFrogSpawner>();

        if (!m_baseValues.ContainsKey("SetHotPotatoSpawnMax"))
        {
            int old = frog.m_maxActiveFrogs;

            m_baseValues.Add("SetHotPotatoSpawnMax", () =>
                {
                    frog.m_maxActiveFrogs = old;
                });
        }

        frog.m_maxActiveFrogs = spawnMax;
    }

    public void SetHotPotatoAroundPlayerRadius(GameObject go, float radius)
    {
        CFrogSpawner frog = go.GetComponent<CFrogSpawner>();

        if (!m_baseValues.ContainsKey("SetHotPotatoAroundPlayerRadius"))
        {
            float old = frog.m_aroundPlayerRadius;

            m_baseValues.Add("SetHotPotatoAroundPlayerRadius", () =>
                {
                    frog.m_aroundPlayerRadius = old;
                });
        }

        frog.m_aroundPlayerRadius = radius;
    }

    /// <summary>
    /// Writes percent into m_spawnCost of every creep wrapper whose prefab's CActor has the same
    /// runtime type as the given prefab's CActor; it is stored as given, with no conversion.
    /// </summary>
    public void SetEnemySquadSpawnWeight(GameObject prefab, int percent)
    {
        var dmMain = CDMMain.GetDMModule<CDMMain>();
        var type = prefab.GetComponent<CActor>().GetType();

        foreach (var wrapper in dmMain.GetAllCreeps())
        {
            if (wrapper.m_prefab.GetComponent<CActor>().GetType() == type)
            {
                // Per-iteration local, so each restore callback captures its own wrapper.
                var wrapperCopy = wrapper;
                // Each matching wrapper is keyed by its prefab, so every one gets an undo callback.
                string key = "SetEnemySquadSpawnPercentage" + wrapperCopy.m_prefab.GetInstanceID();
                if (!m_baseValues.ContainsKey(key))
                {
                    int old = wrapperCopy.m_spawnCost;

                    m_baseValues.Add(key, () =>
                        {
                            wrapperCopy.m_spawnCost = old;
                        });
                }

                wrapperCopy.m_spawnCost = percent;
            }
        }
    }

    public void SetCameraMinMaxDistance(float newMinDist, float newMaxDist)
    {
        // Both distances share one key; apply and undo both go through ChangeMinMaxDistance with
        // the same third argument.
        var cameraFollow = Camera.mainCamera.GetComponent<CCameraFollow>();

        if (!m_baseValues.ContainsKey("SetCameraMaxDistance"))
        {
            float oldMax = cameraFollow.m_maxDistance;
            float oldMin = cameraFollow.m_minDistance;

            m_baseValues.Add("SetCameraMaxDistance", () =>
                {
                    cameraFollow.ChangeMinMaxDistance(oldMin, oldMax, 2);
                });
        }

        cameraFollow.ChangeMinMaxDistance(newMinDist, newMaxDist, 2);
    }

    public void SetCameraAngle(float angle)
    {
        var cameraFollow = Camera.mainCamera.GetComponent<CCameraFollow>();

        // Reads and writes m_angle directly on the main camera's follow component, with no method
        // call in between.
        if (!m_baseValues.ContainsKey("SetCameraAngle"))
        {
            float old = cameraFollow.m_angle;

            m_baseValues.Add("SetCameraAngle", () =>
                {
                    cameraFollow.m_angle = old;
                });
        }

        cameraFollow.m_angle = angle;
    }

    /*
     * Copa
     */
    public void SetCupSheepSpawnClock(GameObject go, float newClock)
    {
        // Unlike the other setters, the two cup setters record no restore callback and do nothing
        // when the object has no manager, so Unapply leaves their values as set.
        CMagikillPartyManager manager = go.GetComponent<CMagikillPartyManager>();

        if (manager != null)
        {
            manager.m_sheepSpawnClock = newClock;
        }
    }

    public void SetCupSheepMaxAlive(GameObject go, int newVal)
    {
        CMagikillPartyManager manager = go.GetComponent<CMagikillPartyManager>();

        if (manager != null)
        {
            manager.m_maxAliveSheeps = newVal;
        }
    }

    public void SetCameraPlanarAngle(float angle)
    {
        var cameraFollow = Camera.mainCamera.GetComponent<CCameraFollow>();

        // The old value is read from m_planarAngle, but both apply and undo write it through
        // SetPlanarAngle.
        if (!m_baseValues.ContainsKey("SetCameraPlanarDirection"))
        {
            float old = cameraFollow.m_planarAngle;

            m_baseValues.Add("SetCameraPlanarDirection", () =>
                {
                    cameraFollow.SetPlanarAngle(old);
                });
        }

        cameraFollow.SetPlanarAngle(angle);
    }

    public void SetSquadCameraRestrict(bool val)
    {
        // The callback looks the squad spawner module up again instead of capturing it, so undo
        // acts on whatever module GetDMModule returns when Unapply runs.
        if (!m_baseValues.ContainsKey("SetSquadCameraRestrict"))
        {
            bool oldVal = CDMMain.GetDMModule<CDMSquadSpawner>().m_cameraRestricted;

            m_baseValues.Add("SetSquadCameraRestrict", () =>
                {
                    CDMMain.GetDMModule<CDMSquadSpawner>().m_cameraRestricted = oldVal;
                });
        }

        CDMMain.GetDMModule<CDMSquadSpawner>().m_cameraRestricted = val;
    }

    public void EnableSquadSpawning()
    {
        if (!m_baseValues.ContainsKey("EnableSquadSpawning"))
        {
            // Saves both flags because enabling sets both; restore returns each to its own old
            // value. The spawning flag uses a key shared with DisableSquadSpawning.
            bool oldEnabled = CDMMain.GetDMModule<CDMSquadSpawner>().enabled;

            m_baseValues.Add("EnableSquadSpawning", () =>
                {
                    CDMMain.GetDMModule<CDMSquadSpawner>().enabled = oldEnabled;
                });
        }

        if (!m_baseValues.ContainsKey("SquadSpawning"))
        {
            bool oldSpawning = CDMMain.GetDMModule<CDMSquadSpawner>().m_spawning;

            m_baseValues.Add("SquadSpawning", () =>
                {
                    CDMMain.GetDMModule<CDMSquadSpawner>().m_spawning = oldSpawning;
                });
        }

        CDMMain.GetDMModule<CDMSquadSpawner>().enabled = true;
        CDMMain.GetDMModule<CDMSquadSpawner>().m_spawning = true;
    }

    public void DisableSquadSpawning()
    {
        // Shares the SquadSpawning key with EnableSquadSpawning, so across a chain the restored
        // m_spawning is the value from before whichever of the two ran first; enabled is left
        // untouched here.
        if (!m_baseValues.ContainsKey("SquadSpawning"))
        {
            bool oldSpawning = CDMMain.GetDMModule<CDMSquadSpawner>().m_spawning;

            m_baseValues.Add("SquadSpawning", () =>
                {
                    CDMMain.GetDMModule<CDMSquadSpawner>().m_spawning = oldSpawning;
                });
        }

        CDMMain.GetDMModule<CDMSquadSpawner>().m_spawning = false;
    }

    public void SetSquadMinAndMaxSlots(int min, int max)
    {
        // Unlike the squad setters that look the module up inside the callback, this one and those
        // below capture the module reference at record time.
        CDMSquadSpawner squad = CDMMain.GetDMModule<CDMSquadSpawner>();

        if (!m_baseValues.ContainsKey("SetSquadMinAndMaxSlots"))
        {
            int oldMin = squad.m_squadSlotsMin;
            int oldMax = squad.m_squadSlotsMax;

            m_baseValues.Add("SetSquadMinAndMaxSlots", () =>
                {
                    squad.m_squadSlotsMin = oldMin;
                    squad.m_squadSlotsMax = oldMax;
                });
        }

        squad.m_squadSlotsMin = min;
        squad.m_squadSlotsMax = max;
    }

    public void SetSquadsMaxCount(int max)
    {
        CDMSquadSpawner squad = CDMMain.GetDMModule<CDMSquadSpawner>();

        if (!m_baseValues.ContainsKey("SetSquadsMaxCount"))
        {
            int oldMax = squad.m_maxSquads;

            m_baseValues.Add("SetSquadsMaxCount", () =>
                {
                    squad.m_maxSquads = oldMax;
                });
        }

        squad.m_maxSquads = max;
    }

    public void SetSquadsSpawnTickets(int max)
    {
        CDMSquadSpawner squad = CDMMain.GetDMModule<CDMSquadSpawner>();

        // Tickets go through the module's getter and setter pair, not a field.
        if (!m_baseValues.ContainsKey("SetSquadsSpawnTickets"))
        {
            int oldMax = squad.GetSpawnTickets();

            m_baseValues.Add("SetSquadsSpawnTickets", () =>
                {
                    squad.SetSpawnTickets(oldMax);
                });
        }

        squad.SetSpawnTickets(max);
    }

    public void SetSquadSpawnPoints(GameObject points)
    {
        CDMSquadSpawner squad = CDMMain.GetDMModule<CDMSquadSpawner>();

        // Old points are saved as the Transform array from GetSpawnPoints and restored through the
        // array overload, while new points are passed as a GameObject.
        if (!m_baseValues.ContainsKey("SetSquadSpawnPoints"))
        {
            Transform[] old = squad.GetSpawnPoints();
            m_baseValues.Add("SetSquadSpawnPoints", () =>
                {
                    squad.SetSpawnPoints(old);
                });
        }

        squad.SetSpawnPoints(points);
    }

    public void SetSquadsSpawnTime(float time)
    {
        CDMSquadSpawner squad = CDMMain.GetDMModule<CDMSquadSpawner>();

        if (!m_baseValues.ContainsKey("SetSquadsSpawnTime"))
        {
            float old = squad.m_squadSpawnTime;

            m_baseValues.Add("SetSquadsSpawnTime", () =>
                {
                    squad.m_squadSpawnTime = old;
                });
        }

        squad.m_squadSpawnTime = time;
    }

    public void SetSquadForceSpecial(int count)
    {
        CDMSquadSpawner squad = CDMMain.GetDMModule<CDMSquadSpawner>();

        if (!m_baseValues.ContainsKey("SetSquadForceSpecial"))
        {
            int old = squad.GetSpecialsTickets();

            m_baseValues.Add("SetSquadForceSpecial", () =>
                {
                    squad.SetSpecialsTickets(old);
                });
        }

        squad.SetSpecialsTickets(count);
    }

    public void SetSquadMaxSpecials(int count)
    {
        CDMSquadSpawner squad = CDMMain.GetDMModule<CDMSquadSpawner>();

        if (!m_baseValues.ContainsKey("SetSquadMaxSpecials"))
        {
            int old = squad.m_maxSpecials;

            m_baseValues.Add("SetSquadMaxSpecials", () =>
                {
                    squad.m_maxSpecials = old;
                });
        }

        squad.m_maxSpecials = count;
    }

    public void SetSquadsReiforcementTime(float time)
    {
        CDMSquadSpawner squad = CDMMain.GetDMModule<CDMSquadSpawner>();

        if (!m_baseValues.ContainsKey("SetSquadsReiforcementTime"))
        {
            float old = squad.m_squadReinforcementTime;

            m_baseValues.Add("SetSquadsReiforcementTime", () =>
                {
                    squad.m_squadReinforcementTime = old;
                });
        }

        squad.m_squadReinforcementTime = time;
    }

    public void SetSquadSpecialChance(float special)
    {
        CDMSquadSpawner squad = CDMMain.GetDMModule<CDMSquadSpawner>();

        // Recorded under the key SetSquadUseSpecial, which differs from the method name; any other
        // helper using that key would share this baseline.
        if (!m_baseValues.ContainsKey("SetSquadUseSpecial"))
        {
            float old = squad.m_specialChance;

            m_baseValues.Add("SetSquadUseSpecial", () =>
                {
                    squad.m_specialChance = old;
                });
        }

        squad.m_specialChance = special;
    }

    public void SetGlobalCreepMax(GameObject prefab, int max)
    {
        var dm = CDMMain.GetDMModule<CDMMain>();

        // The key includes the prefab's instance ID, so each prefab keeps its own original global
        // max; the callback fetches the CActor from the prefab again when undo runs.
        string key = "SetGlobalCreepMax" + prefab.GetInstanceID();
        if (!m_baseValues.ContainsKey(key))
        {
            int old = dm.GetGlobalMax(prefab.GetComponent<CActor>());

            m_baseValues.Add(key, () =>
                {
                    dm.ChangeGlobalMax(prefab.GetComponent<CActor>(), old);
                });
        }

        dm.ChangeGlobalMax(prefab.GetComponent<CActor>(), max);
    }

    public void DisableSpecialSpawner()
    {
        // Only the module's enabled flag is saved and cleared; its other settings stay as they
        // are.
        if (!m_baseValues.ContainsKey("DisableSpecialSpawner"))
        {
            bool old = CDMMain.GetDMModule<CDMSpecialsSpawner>().enabled;

            m_baseValues.Add("DisableSpecialSpawner", () =>
                {
                    CDMMain.GetDMModule<CDMSpecialsSpawner>().enabled = old;
                });
        }

        CDMMain.GetDMModule<CDMSpecialsSpawner>().enabled = false;
    }

    public void StopReviving()
    {
        // Turns reviving off on the party system; undo writes back the CanRevive value seen first
        // in the chain.
        if (!m_baseValues.ContainsKey("StopReviving"))
        {
            bool old = CGameDirector.GetInstance().GetPartySystem().CanRevive;

            m_baseValues.Add("StopReviving", () =>
                {
                    CGameDirector.GetInstance().GetPartySystem().CanRevive = old;
                });
        }

        CGameDirector.GetInstance().GetPartySystem().CanRevive = false;
    }

    public void KillAllEnemies()
    {
        // Only the server issues death commands; elsewhere the method returns at once. Nothing is
        // recorded, so Unapply cannot bring killed enemies back.
        if (!CNetwork.IsServer())
            return;

        var faction = CFactions.GetInstance().GetFaction(EFactions.KILL_DOOR);
        // An infinite range around the origin makes position irrelevant, so this gathers every
        // actor the KILL_DOOR faction can hit.
        var enemies = faction.GetAllIHitInRange(Vector3.zero, float.PositiveInfinity);

        foreach (CActor enemy in enemies)
        {
            // Unity's overloaded bool check skips actors that have already been destroyed.
            if (!enemy)
                continue;

            CIdleEnemy idle = enemy.GetComponent<CIdleEnemy>();
            // Enemies whose CIdleEnemy reports active are left alive.
            if (idle && idle.IsActive())
                continue;

            if (enemy && !enemy.IsDead() && !(enemy is CSheepActor)) //Ignores the sheeps, silly you
                enemy.ExternalExecute(new CDesignDeathCmd(CGameDirector.GetInstance().GetEnviromentActor()));
        }
    }

    public void ReviveAllPlayers()
    {
        // Only dead players are handled. Each one with a CHeroActor gets a revive command from the
        // environment actor, then a position command to the point the party system picks for that
        // hero; entries without the component are skipped.
        var players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

        players = CGameplayUtilities.GetDeadActors(players);

        foreach (Collider player in players)
        {
            CHeroActor hero = player.GetComponent<CHeroActor>();
            if (hero)
            {
                hero.ExternalExecute(new CReviveCmd(CGameDirector.GetInstance().GetEnviromentActor(), 100));
                hero.ExternalExecute(new CSetPositionCmd(CGameDirector.GetInstance().GetEnviromentActor(),
                        CGameDirector.GetInstance().GetPartySystem().PlaceToRevive(hero)
                    ));
            }
        }
    }

    /// <summary>
    /// Same as the overload above, but every revived hero is moved to the single given position.
    /// </summary>
    public void ReviveAllPlayers(Vector3 vec)
    {
        var players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();

        players = CGameplayUtilities.GetDeadActors(players);

        foreach (Collider player in players)
        {
            CHeroActor hero = player.GetComponent<CHeroActor>();
            if (hero)
            {
                hero.ExternalExecute(new CReviveCmd(CGameDirector.GetInstance().GetEnviromentActor(), 100));
                hero.ExternalExecute(new CSetPositionCmd(CGameDirector.GetInstance().GetEnviromentActor(),
                        vec
                    ));
            }
        }
    }
}
