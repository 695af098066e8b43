/*
 * Ultra skill that turns the boss toward the world origin and pushes it there, then fires random
 * projectile patterns after the deploy delay until the skill is no longer on course. OnBegin moves
 * the boss and shows the danger zone. OnDeploy grants invincibility and starts the BulletHell
 * coroutine, and OnEnd removes that status and the zone. BulletHell picks one of seven pattern ids
 * per round and waits one second between rounds. SpawnPatern reads the projectile, command holder,
 * speeds and ranges from m_patternsInfo and builds each shot through SpawnProjectile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CBeholderBulletHell : CCooldownSkill2
{
	/// <summary>
	/// Pattern ids are drawn from 0 to 6, and ids at or beyond m_patternsInfo.Length spawn nothing.
	/// </summary>
	private const int K_NUMBER_OF_PATTERNS = 7;

	public GameObject m_spawnPoint;

	/// <summary>
	/// Indexed by pattern id, and each entry needs at least one speed and one range value, since
	/// every pattern reads from both arrays.
	/// </summary>
	public CBulletPattern[] m_patternsInfo;

    // Private vars
    private CBaseStatus m_invStatus;

    /// <summary>
    /// Active from OnBegin to OnEnd.
    /// </summary>
    private CDangerZoneBasicRegister m_dangerZone;


	public CBeholderBulletHell()
	{
	}

    protected override void Awake()
    {
        base.Awake();

        m_dangerZone = GetComponent<CDangerZoneBasicRegister>();
    }

    protected override void OnBegin()
    {
        base.OnBegin();

        CGameEventEngine.StaticTriggerEvent(EGameEvent.BOSS_ULTRA_DEPLOY);

        // Points from the boss to the world origin, and the push strength is derived from its
        // length.
        Vector3 dir = Vector3.zero - transform.position;
        transform.forward = dir;

        float force = 0.0f;
        float damp = 0.0f;
        CGameplayUtilities.GetPushParameters(1.0f, dir.magnitude, out force, out damp);
        Actor.Push(dir, force, -damp);

        // Sets the deploy delay to 1.5 seconds for this cast.
        m_realDeployDelay = 1.5f;

        m_dangerZone.Activate();
    }

	protected override void OnDeploy()
	{
		base.OnDeploy();

        // The returned status is kept so that OnEnd removes exactly this one.
        m_invStatus = Actor.AddStatus(new CStatusInvincible(Actor, 1.0f, true));

        StartCoroutine("BulletHell");
	}

    protected override void OnEnd()
	{
		base.OnEnd();

        Actor.RemoveThisStatusOnly(m_invStatus);

        m_dangerZone.Deactivate();
    }

    /// <summary>
    /// Loops until IsOnCourse turns false. Each round waits for the whole pattern coroutine to
    /// finish, then one more second.
    /// </summary>
    IEnumerator BulletHell()
    {
        while (true)
        {
            if (!IsOnCourse())
                break;

            // The integer overload of Random.Range excludes the maximum, so ids run from 0 to 6.
            yield return StartCoroutine(SpawnPatern(Random.Range(0, K_NUMBER_OF_PATTERNS)));
            yield return new WaitForSeconds(1.0f);
        }
    }

    /// <summary>
    /// Branches recheck IsOnCourse after their waits, so a pattern stops early once the skill ends.
    /// </summary>
    IEnumerator SpawnPatern(int patternId)
    {
        if (!IsOnCourse())
            yield break;

        if (m_patternsInfo.Length <= patternId)
            yield break;

        GameObject projectile = m_patternsInfo[patternId].m_projectile;
        GameObject attackInfo = m_patternsInfo[patternId].m_commandHolder;
        float[] speed = m_patternsInfo[patternId].m_speed;
        float[] range = m_patternsInfo[patternId].m_range;

        // Pattern 0 fires four rings of 18 shots 20 degrees apart, each ring rotated a further 10
        // degrees (0, 10, 20, 30) and half a second after the last.
        if (patternId == 0)
        {
            for (int j = 0; j < 4; ++j)
            {
                int angleBase = j * 10;

                for (int i = 0; i < 18; ++i)
                {
                    SpawnProjectile(projectile, GetProjectileSpawnPoint(), Quaternion.Euler(0.0f, angleBase + 20 * i, 0.0f), attackInfo, speed[0], range[0]);
                }

                yield return new WaitForSeconds(0.5f);
                if (!IsOnCourse())
                    yield break;
            }
        }
        else if (patternId == 1)
        {
            for (int i = 0; i < 36; ++i)
            {
                // Pattern 1 first places 36 shots on a 50-unit circle around the spawn point, each
                // aimed at the boss. After 3.5 seconds it fires an outward ring of 36 at 10-degree
                // steps.
                Vector3 spawnPos = GetProjectileSpawnPoint() + Quaternion.Euler(0.0f, 10 * i, 0.0f) * transform.forward * 50.0f;
                SpawnProjectile(projectile, spawnPos, Quaternion.LookRotation(transform.position - spawnPos), attackInfo, speed[0], range[0]);
            }

            yield return new WaitForSeconds(3.5f);
            if (!IsOnCourse())
                yield break;

            for (int i = 0; i < 36; ++i)
            {
                SpawnProjectile(projectile, GetProjectileSpawnPoint(), Quaternion.Euler(0.0f, 10 * i, 0.0f), attackInfo, speed[0], range[0]);
            }

            yield return new WaitForSeconds(2.0f);
            if (!IsOnCourse())
                yield break;
        }
        else if (patternId == 2)
        {
            // Pattern 2 snaps a random start angle down to a multiple of 5, so 237 becomes 235. It
            // then sweeps three arms 120 degrees apart in 5-degree steps, 72 steps of 0.1 seconds
            // each.
            int angleBase = Random.Range(0, 360);
            angleBase -= angleBase % 5;

            for (int i = 0; i < 360 / 5; ++i)
            {
                Quaternion dir = Quaternion.Euler(0, angleBase + 5 * i, 0);

                SpawnProjectile(projectile, GetProjectileSpawnPoint(), dir, attackInfo, speed[0], range[0]);

                dir = Quaternion.Euler(0, angleBase + 120 + 5 * i, 0);

                SpawnProjectile(projectile, GetProjectileSpawnPoint(), dir, attackInfo, speed[0], range[0]);

                dir = Quaternion.Euler(0, angleBase + 240 + 5 * i, 0);

                SpawnProjectile(projectile, GetProjectileSpawnPoint(), dir, attackInfo, speed[0], range[0]);

                yield return new WaitForSeconds(0.1f);
                if (!IsOnCourse())
                    break;
            }
            if (!IsOnCourse())
                yield break;

            yield return new WaitForSeconds(1.0f);
        }
        else if (patternId == 3)
        {
            for (int i = 0; i < 6; ++i)
            {
                // Pattern 3 fires six shots in random whole-degree directions, from 0 to 359.
                SpawnProjectile(projectile, GetProjectileSpawnPoint(), Quaternion.Euler(0.0f, Random.Range(0, 360), 0.0f), attackInfo, speed[0], range[0]);
            }
            if (!IsOnCourse())
                yield break;

            yield return new WaitForSeconds(1.0f);
        }
        else if (patternId == 4)
        {
            for (int i = 0; i < 360 / 20; ++i)
            {
                // Pattern 4 fires a single ring of 18 shots every 20 degrees, then pauses 2.5
                // seconds.
                SpawnProjectile(projectile, GetProjectileSpawnPoint(), Quaternion.Euler(0.0f, 20 * i, 0.0f), attackInfo, speed[0], range[0]);
            }
            if (!IsOnCourse())
                yield break;

            yield return new WaitForSeconds(2.5f);
        }
        else if (patternId == 5)
        {
            // Player positions are captured once, so all ten volleys 0.1 seconds apart aim where
            // the players stood at the start. Aim is taken from the boss position, not the spawn
            // point. With no alive players no shots spawn, but the waits still run.
            Collider[] plys = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
            plys = CGameplayUtilities.GetAliveActors(plys);
            Vector3[] pos = new Vector3[plys.Length];
            for (int i = 0; i < plys.Length; ++i)
            {
                pos[i] = plys[i].transform.position;
            }

            for (int i = 0; i < 360 / 36; ++i)
            {
                for (int j = 0; j < plys.Length; ++j)
                {
                    SpawnProjectile(projectile, GetProjectileSpawnPoint(), Quaternion.LookRotation(pos[j] - transform.position), attackInfo, speed[0], range[0]);
                }
                if (!IsOnCourse())
                    break;

                yield return new WaitForSeconds(0.1f);
            }

            yield return new WaitForSeconds(1.0f);
        }
        else if (patternId == 6)
        {
            // Pattern 6 fires 40 shots in random directions 0.03 seconds apart, each with a speed
            // picked at random from the pattern's speed list.
            for(int i = 0; i < 40; ++i)
            {
                SpawnProjectile(projectile, GetProjectileSpawnPoint(), Quaternion.Euler(0.0f, Random.Range(0.0f, 360.0f), 0.0f), attackInfo, speed[Random.Range(0, speed.Length)], range[0]);
                if (!IsOnCourse())
                    break;

                yield return new WaitForSeconds(0.03f);
            }
        }
    }

    /// <summary>
    /// Spawns a networked projectile and gives it one command per CBaseCmdUnity on the holder, with
    /// this actor as source. It then configures whichever of the straight, spawn-on-end and
    /// quadratic movement components the prefab has.
    /// </summary>
    private void SpawnProjectile(GameObject projPrefab, Vector3 pos, Quaternion dir, GameObject commandHolder, float speed, float range)
    {
        // A missing prefab spawns nothing.
        if (!projPrefab)
            return;

        GameObject proj = (GameObject)CNetwork.Instantiate(projPrefab, pos, dir);
        
        List<CBaseCmd> commands = new List<CBaseCmd>();
        CBaseCmdUnity[] cmds = commandHolder.GetComponents<CBaseCmdUnity>();
        foreach (CBaseCmdUnity cmdU in cmds)
        {
            CBaseCmd cmd = cmdU.GetCommand(Actor);
            commands.Add(cmd);
        }
        proj.GetComponent<CCommandHolder>().AddCommands(commands);
        proj.GetComponent<CCommandHolder>().SetCommandSource(Actor);

        CStraightLineMovement sl = proj.GetComponent<CStraightLineMovement>();
        if (sl)
        {
            sl.SetSpeedAndDistance(speed, range);
        }

        CSpawnOnMovementEnd spawnOnEnd = proj.GetComponent<CSpawnOnMovementEnd>();
        if (spawnOnEnd != null) spawnOnEnd.m_commandHolder = commandHolder;

        CQuadraticMovement quad = proj.GetComponent<CQuadraticMovement>();
        if (quad)
        {
            // Quadratic projectiles land at a random floor point within range of the boss, not of
            // the spawn point.
            Vector3 target = CUnityUtils.ProjectOnFloor(base.transform.position + Random.insideUnitSphere * range);
            quad.SetTarget(target);
        }
    }

    public Vector3 GetProjectileSpawnPoint()
    {
        if (m_spawnPoint == null)
        {
            // Without a spawn point object, the shot starts 1 unit up and 1.2 units ahead in the
            // boss's local space.
            return transform.position + transform.rotation * new Vector3(0.0f, 1.0f, 1.2f);
        }

        return m_spawnPoint.transform.position;
    }
}
