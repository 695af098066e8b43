/*
 * Boss skill that throws homing axes at random players, keeping at most m_maxAxes alive at once.
 * The command lists for normal and critical hits are built once in Awake. Each frame, Update sets
 * every live axe's speed and commands from the frenzy flag and drops entries whose objects have
 * been destroyed. OnDeploy starts Spawn, which creates up to m_axesToIntantiate axes a tenth of a
 * second apart at points chosen by GetProjectileSpawnPoint. SetFrenzy switches the flag and
 * notifies each live axe through its event engine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CTreantRangedAttack : CCooldownSkill2 
{


    public int m_maxAxes = 3;
    public GameObject m_commandHolder;
    public GameObject m_criticalCommandHolder;

    // Frenzy parms
    public float m_speed = 10.0f;
    public float m_frenzySpeed = 20.0f;
    private List<GameObject> m_projectiles = new List<GameObject>();
    private List<CBaseCmd> m_cmdList = new List<CBaseCmd>();
    private List<CBaseCmd> m_criticalCmdList = new List<CBaseCmd>();
    private int m_axesToIntantiate = 1;

    public GameObject m_projectile;
    public GameObject m_spawnPoint;

    private bool m_frenzy = false;
    
    protected override void Awake()
    {
        base.Awake();
        // Every command from the critical holder gets m_critical set, so frenzy axes carry
        // critical commands.
        CBaseCmdUnity[] criticalCommandsUnity = m_criticalCommandHolder.GetComponents<CBaseCmdUnity>();
        foreach (CBaseCmdUnity c in criticalCommandsUnity)
        {
            CBaseCmd command = c.GetCommand(Actor);
            command.m_critical = true;
            m_criticalCmdList.Add(command);
        }
        CBaseCmdUnity[] commandsUnity = m_commandHolder.GetComponents<CBaseCmdUnity>();
        foreach (CBaseCmdUnity c in commandsUnity)
        {
            CBaseCmd command = c.GetCommand(Actor);
            m_cmdList.Add(command);
        }
    }

    private void Update()
    {
        // Iterates backwards so that RemoveAt does not skip the next entry. Destroyed axes compare
        // equal to null under Unity's object comparison.
        for (int i = m_projectiles.Count - 1; i >= 0; i--)
        {
            if (m_projectiles[i] == null)
            {
                m_projectiles.RemoveAt(i);
                continue;
            }
            CMoveToTarget mtt = m_projectiles[i].GetComponent<CMoveToTarget>();
            if (mtt)
            {
                // Speed and commands are reapplied every frame, so axes spawned with normal values
                // switch on the next frame when frenzy is on.
                mtt.m_speed = (m_frenzy) ? m_frenzySpeed : m_speed;
            }
            if (m_frenzy)
            {
                m_projectiles[i].GetComponent<CCommandHolder>().SetCommands(m_criticalCmdList);
            }
            else
            {
                m_projectiles[i].GetComponent<CCommandHolder>().SetCommands(m_cmdList);
            }
        }
    }

    protected override void OnDeploy()
    {
        if (!m_projectile)
        {
            return;
        }

        // Caps the batch at the free slots. With 3 max, 2 alive and 4 requested, Min(4, 1) spawns
        // 1.
        StartCoroutine(Spawn(Mathf.Min(m_axesToIntantiate, m_maxAxes - m_projectiles.Count)));
    }

    IEnumerator Spawn(int count)
    {
        for (int i = 0; i < count; i++)
        {
           
            // Players are fetched again on each iteration, so the loop stops if none are left.
            Collider[] plys = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
            if (plys.Length <= 0)
            {
                break;
            }
            // With int bounds, Random.Range excludes the upper bound, so every index is valid.
            Collider target = plys[Random.Range(0, plys.Length)];
            GameObject projectile = CNetwork.Instantiate(m_projectile, GetProjectileSpawnPoint(), transform.rotation) as GameObject;
            CMoveToTarget mtt = projectile.GetComponent<CMoveToTarget>();
            mtt.m_speed = m_speed;
            mtt.MoveTo(target.gameObject);
            projectile.GetComponent<CCommandHolder>().SetCommands(m_cmdList);
            projectile.GetComponent<CCommandHolder>().SetCommandSource(Actor);
            projectile.GetComponent<CTreantAxeProjectileActor>().SetTreantActor(Actor);
            m_projectiles.Add(projectile);
            yield return new WaitForSeconds(0.1f);
        }
    }
    /// <summary>
    /// Without a spawn point, the axe starts 1 up and 1.2 forward from the treant in its rotation.
    /// Otherwise the search starts at a random child and checks each child once, taking the first
    /// whose position projects onto the floor and has no wall between it and the treant. If no
    /// child passes, the spawn point itself is used. Every result gets a random horizontal offset
    /// of up to 4 units.
    /// </summary>
    public Vector3 GetProjectileSpawnPoint()
    {
        Vector2 delta = Random.insideUnitCircle;
        if (m_spawnPoint == null)
        {
            return transform.position + transform.rotation * new Vector3(0, 1, 1.2f) + new Vector3(delta.x, 0, delta.y) * 4; 
        }
        int axesSpawnPoints = m_spawnPoint.transform.GetChildCount();
        if (axesSpawnPoints > 0)
        {
            int i = 0;
            int index = Random.Range(0, axesSpawnPoints);
            while (i < axesSpawnPoints)
            {
                Transform trans = m_spawnPoint.transform.GetChild(index);
                if (CUnityUtils.ProjectOnFloor(trans.position) != Vector3.zero && !CUnityUtils.WallsBetween(transform.position, trans.position))
                {
                    return trans.position + new Vector3(delta.x, 0, delta.y) * 4; 
                }
                i++;
                // Wraps around: with 4 children and a start of 2, the order checked is 2, 3, 0, 1.
                index = (index + 1) % axesSpawnPoints;
            }
        }
        return m_spawnPoint.transform.position + new Vector3(delta.x, 0, delta.y) * 4; 
    }
    
    /// <summary>
    /// At the cap it calls Reset and returns false. It also returns false when there are no
    /// players, and only otherwise defers to the base check.
    /// </summary>
    public override bool CanUse()
    {
        if (m_projectiles.Count >= m_maxAxes)
        {
            Reset();
            return false;
        }
        Collider[] plys = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        if (plys.Length <= 0)
        {
            return false;
        }
        return base.CanUse();
    }

    /// <summary>
    /// Only axes alive now receive the event. Axes spawned later pick up frenzy through Update.
    /// </summary>
    public void SetFrenzy(bool val)
    {
        m_frenzy = val;
        for (int i = 0; i < m_projectiles.Count; i++)
        {
            CBaseEventEngine mee = m_projectiles[i].GetComponent<CBaseEventEngine>();
            if (mee)
            {
                mee.TriggerEvent(EEvents.AXES_FRENZY, m_frenzy);
            }
        }
    }

    /// <summary>
    /// Sets how many axes one deploy tries to spawn. OnDeploy still caps this at the free slots.
    /// </summary>
    public void SetAxesToInstantiate(int val)
    {
        m_axesToIntantiate = val;
    }
}
