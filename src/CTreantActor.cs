/*
 * Treant boss actor: it shows a danger-zone marker while the area stun winds up, lets the moving
 * boss smash Jezz walls, and exposes berserk, ultra and saw-burst triggers. SpawnSaws raises the
 * passive ranged attack's axe count for one forced use, then restores the single-axe default that
 * Awake sets.
 */
using System;
using UnityEngine;

[AddComponentMenu("Scripts/Core/Enemies/Boss/CTreantActor")]
public class CTreantActor : CBossActor
{
    public CTreantRangedAttack m_passiveRanged;
    private CDangerZoneBasicRegister m_dangerZone;
    
    protected override void Awake()
    {
        base.Awake();

        m_passiveRanged.m_maxAxes = 1;
        m_dangerZone = GetComponentInChildren<CDangerZoneBasicRegister>();

        // The danger zone stays active from ON_START to ON_DEPLOY of the area stun, marking the
        // swing before it lands.
        Actor.RegisterCallback(EEvents.ON_START_COOLDOWN_SKILL, delegate(EEvents id, System.Object data)
        {
            if (data is CAreaStunTool)
                m_dangerZone.Activate();
        });

        Actor.RegisterCallback(EEvents.ON_DEPLOY_COOLDOWN_SKILL, delegate(EEvents id, System.Object data)
        {
            if (data is CAreaStunTool)
                m_dangerZone.Deactivate();
        });
    }

    private void Update()
    {
        if (CNetwork.IsMine(gameObject))
        {
            // Only the owning client checks a sphere of radius 3, centred one unit ahead of the
            // boss, and it destroys walls there only while the boss moves.
            Collider[] whoswallUnderMe = Physics.OverlapSphere(transform.position + transform.forward, 3.0f);

            for (int i = 0; i < whoswallUnderMe.Length; ++i)
            {
                if (whoswallUnderMe[i].GetComponent<CJezzWallActor>() && IsMoving())
                    CNetwork.Destroy(whoswallUnderMe[i].gameObject);
            }
        }
    }    
    
    public override void GoBerserk()
    {
        TriggerEvent(EEvents.INTERRUPT_ALL);
        TriggerEvent(EEvents.ENTER_BERSERK);
        
        GetComponent<CTreantBerserk>().Use();
    }

    public override void ActivateUltra()
    {
        GetComponent<CTreantLogUltra>().ForceReady();
    }
    
    public void SpawnSaws(int budget)
    {
        // Integer division: a budget of 30 gives 4 axes, and any budget below 7 gives none.
        int numAxes = budget / 7;
        m_passiveRanged.m_maxAxes = numAxes;
        m_passiveRanged.SetAxesToInstantiate(numAxes);
        m_passiveRanged.ForceReady();
        m_passiveRanged.Use();
        CallAsync((m_passiveRanged.m_deployDelayFrame + 2) / 24 + m_passiveRanged.m_endDelay + 2, new AsyncOp(delegate()
        {
            m_passiveRanged.m_maxAxes = 1;
            m_passiveRanged.SetAxesToInstantiate(1);
        }));
    }
}
