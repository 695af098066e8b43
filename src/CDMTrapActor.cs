/*
 * Defines dungeon-master traps that fire when something on a player layer enters their trigger.
 * The base class unlocks an achievement under the stealth-traps trait and raises TRAP_ACTIVATED,
 * and each subclass registers its own response to that event in Awake. Curse, ice and mine traps
 * reveal themselves, disable their trap effect and enable a timed area interaction. The teleport
 * trap scatters living enemies and then removes itself.
 */
using UnityEngine;



public class CDMTrapActor : CActor
{
    void OnTriggerEnter(Collider col)
    {
        // Only activate if it is a player.
        if (CUnityUtils.CompatibleLayer(col.gameObject.layer, CGameDirector.GetInstance().GetLayerRepository().m_playerLayers))
        {
            CDMActor actor = CDMMain.GetDMModule<CDMMain>().GetDMActor();
            // The achievement needs a DM actor with the stealth-traps trait; the event below fires
            // either way.
            if (actor && actor.m_dmTrait == EDMTrait.STEALTH_TRAPS)
            {
                // Achievement! Twenty.
                CAchievement.GetAchievement(EAchievements.K_WATCH_YOUR_STEP).Unlock(true);
            }

            // Put in on trigger and forget..
            TriggerEvent(EEvents.TRAP_ACTIVATED);
        }
    }
}

/// <summary>
/// When triggered, reveals the trap, stops its trap effect and enables its timed area interaction.
/// </summary>
public class CDMTrapCurseActor : CDMTrapActor
{
    protected override void Awake()
    {
        base.Awake();

        RegisterCallback(EEvents.TRAP_ACTIVATED, OnActivate);
    }

    void OnActivate(EEvents id, object data)
    {
        GetComponent<CTrapEffect>().ForceAppear();
        GetComponent<CTrapEffect>().enabled = false;
        GetComponent<CTimedAreaInteraction>().enabled = true;
    }
}

/// <summary>
/// Responds exactly as the curse trap does.
/// </summary>
public class CDMTrapIceActor : CDMTrapActor
{
    protected override void Awake()
    {
        base.Awake();

        RegisterCallback(EEvents.TRAP_ACTIVATED, OnActivate);
    }

    void OnActivate(EEvents id, object data)
    {
        GetComponent<CTrapEffect>().ForceAppear();
        GetComponent<CTrapEffect>().enabled = false;
        GetComponent<CTimedAreaInteraction>().enabled = true;
    }
}
/// <summary>
/// Enables the explosion before revealing the trap; the end state matches the curse and ice traps.
/// </summary>
public class CDMTrapMineActor : CDMTrapActor
{
    protected override void Awake()
    {
        base.Awake();

        RegisterCallback(EEvents.TRAP_ACTIVATED, OnActivate);
    }

    void OnActivate(EEvents id, object data)
    {
        // Enable explosion effect
        GetComponent<CTimedAreaInteraction>().enabled = true;

        // Make the trap visible when triggered.
        GetComponent<CTrapEffect>().ForceAppear();
        GetComponent<CTrapEffect>().enabled = false;
    }
}

/// <summary>
/// After m_waitTime, moves each living enemy to a random floor point around the trap, then removes
/// the trap.
/// </summary>
public class CDMTrapMonsterTeleportActor : CDMTrapActor
{
    public float        m_waitTime = 1.5f;
    public float        m_radius = 5;

    protected override void Awake()
    {
        base.Awake();

        RegisterCallback(EEvents.TRAP_ACTIVATED, OnActivate);
    }

    void OnActivate(EEvents id, object data)
    {
        CallAsync(m_waitTime, delegate()
        {
            // Get enemies
            Collider[] enemies = CGameDirector.GetInstance().GetPartySystem().GetEnemies();
            enemies = CGameplayUtilities.GetAliveActors<Collider>(enemies);
            for (int i = 0; i < enemies.Length; ++i)
            {
                // Teleport them to random positions
                CActor enemy = enemies[i].GetComponent<CActor>();
                if (enemy)
                {
                    // Random.insideUnitSphere can also point up or down, so the point is projected
                    // onto the floor next.
                    Vector3 newP = transform.position + Random.insideUnitSphere * m_radius;

                    // Do not leave the floor.
                    Vector3 newPProy = CUnityUtils.ProjectOnFloor(newP);
                    // A zero result from ProjectOnFloor means no floor was found, so the enemy
                    // goes to the floor point under the trap's centre.
                    if (newPProy == Vector3.zero)
                    {   // If it is not inside the floor, take the center os the trap as correct position.
                        newPProy = CUnityUtils.ProjectOnFloor(transform.position);
                    }

                    // Issues the move with the DM actor as the command source.
                    enemy.ExternalExecute(new CSetPositionCmd(CDMMain.GetDMModule<CDMMain>().GetDMActor(), newPProy ));
                }
            }
            // Disapear.
            GetComponent<CTrapEffect>().ForceAppear();
            // Reveals the trap, then destroys it on the network half a second later.
            CallAsync(0.5f ,delegate()
            {
                CNetwork.Destroy(gameObject);
            });
        });
    }
}
