/*
 * A cooldown skill that shoves whatever stands in front of the caster. On begin the caster snaps
 * toward the mouse and, under mouse control, has turning locked. On deploy, each actor inside
 * m_pushArea gets damage, stun, a forward push and a shield break, then a one-shot push synergy
 * object is spawned with the same power and friction. End and interrupt release the turn lock and
 * stop mouse following.
 */
using System.Collections.Generic;
using ActorMouseHelper;
using UnityEngine;

public class CSkillPush : CCooldownSkill2, IRangedTool
{
    public CInsideColliderCheck m_pushArea;

    public int m_damage;
    public float m_pushPower;
    public float m_friction;
    public CHitInflictInfo m_hit;

    public float m_stunTime;

    protected IRulesSemaphore m_turnSemaphore;
    public float m_aiRangeHint = 4f;

    public CSkillPush()
    {

    }

    public override void Start()
    {
        base.Start();

        this.m_turnSemaphore = this.Actor.GetSemaphore(new ERules[]
        {
            ERules.TURN
        });
    }

    protected override void OnBegin()
    {
        base.OnBegin();

        this.InstantTurnToMouse();

        if (this.IsMouseControlled())
        {
            this.m_turnSemaphore.Lock();
        }
    }

    protected override void OnDeploy()
    {
        // A snapshot of what the trigger area holds at this moment; the turn lock is dropped
        // before any command runs.
        List<GameObject> hittedGO = this.m_pushArea.GetWhowsInside();

        this.m_turnSemaphore.Unlock();

        foreach (GameObject go in hittedGO)
        {
            // Null entries are skipped; Unity's == also reports destroyed objects as null.
            if (go == null)
                continue;

            CActor hitActor = go.GetComponent<CActor>();
            if (hitActor != null)
            {
                // Commands go in order damage, stun, forward push using m_friction, then shield
                // break, each originating at the caster's position.
                CBaseCmd cmd = new CDamageCmd(this.Actor, this.m_damage, EDamageType.NORMAL, true, this.m_hit);
                cmd.Origin = base.transform.position;
                hitActor.ExternalExecute(cmd);

                cmd = new CStunCmd(Actor, false, this.m_stunTime, false, EDamageType.NORMAL);
                cmd.Origin = base.transform.position;
                hitActor.ExternalExecute(cmd);

                cmd = new CPushCmd(this.Actor, this.m_pushPower, this.m_friction, EPushHitType.FORWARD);
                cmd.Origin = base.transform.position;
                hitActor.ExternalExecute(cmd);

                cmd = new CShieldBreakCmd(this.Actor);
                cmd.Origin = base.transform.position;
                hitActor.ExternalExecute(cmd);
            }
        }

        //Synery
        GameObject pushSynergyPrefab = CGameDirector.GetInstance().SynergyFactory.GetPushPrefab();
        GameObject synergyGo = (GameObject)CNetwork.Instantiate(pushSynergyPrefab, base.transform.position, transform.rotation);

        CPushSynergyObject pushObj = synergyGo.GetComponent<CPushSynergyObject>();
        pushObj.m_source = this.Actor;
        pushObj.m_pushPower = m_pushPower;
        pushObj.m_pushFriction = m_friction;
        // The synergy object pushes along the caster's facing at deploy time.
        pushObj.Direction = transform.forward;
        pushObj.m_oneShot = true;
        pushObj.m_damageType = EDamageType.NORMAL;
    }

    protected override void OnEnd()
    {
        base.OnEnd();
        this.m_turnSemaphore.Unlock();

        this.ToggleFollowMouse(false);
    }

    protected override void OnInterrupt()
    {
        base.OnInterrupt();
        this.m_turnSemaphore.Unlock();

        this.ToggleFollowMouse(false);
    }

    public float GetRange()
    {
        return this.m_aiRangeHint;
    }
}
