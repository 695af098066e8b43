/*
 * A cooldown skill that slams the ground around the caster. On begin the caster turns toward the
 * mouse, gains invincibility for m_invincibleTime and, when mouse-controlled, has turning locked.
 * On deploy, every actor in a sphere around the caster is damaged, stunned, pushed outward and has
 * its shield broken, then a one-shot damage synergy object is spawned at the caster. The turn lock
 * is released on deploy, end or interrupt.
 */
using System;
using System.Collections.Generic;
using ActorMouseHelper;
using UnityEngine;

public class CSkillGroundSlam : CCooldownSkill2, IRangedTool
{
    public int m_damage;
    public float m_pushPower;
    public float m_stunTime;
    public float m_radius;
    public float m_invincibleTime;
    public LayerMask m_layers;
    public CHitInflictInfo m_hit;

    /// <summary>
    /// Returned by GetRange for IRangedTool; it is separate from m_radius, which sizes the actual
    /// slam.
    /// </summary>
    public float m_aiRangeHint = 4f;

    protected IRulesSemaphore m_turnSemaphore;

    public CSkillGroundSlam()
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

        base.GetComponent<CStatusSystem>().AddStatus(new CStatusInvincible(this.Actor, this.m_invincibleTime, false));
        this.InstantTurnToMouse();

        if (this.IsMouseControlled())
        {
            this.m_turnSemaphore.Lock();
        }
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();

        // m_layers.value is the bit mask that decides which colliders the sphere picks up.
        Collider[] colliders = Physics.OverlapSphere(base.transform.position, this.m_radius, this.m_layers.value);
        List<GameObject> list = new List<GameObject>();
        // Seeding the list with the caster's own object keeps the slam off the caster. The
        // Contains check makes an object with several colliders in range get hit only once.
        list.Add(base.gameObject);
        for (int i = 0; i < colliders.Length; i++)
        {
            Collider collider = colliders[i];
            // Only a CActor on the collider's own GameObject counts; colliders without one are
            // skipped.
            CActor hitActor = collider.GetComponent<CActor>();
            if (hitActor && !list.Contains(collider.gameObject))
            {
                list.Add(collider.gameObject);

                // Each hit actor gets four commands in this order: damage, stun, radial push and
                // shield break. Each command uses the caster's position as its Origin.
                CBaseCmd pcmd;
                pcmd = new CDamageCmd(this.Actor, this.m_damage, EDamageType.NORMAL, true, this.m_hit);
                pcmd.Origin = base.transform.position;
                hitActor.ExternalExecute(pcmd);

                pcmd = new CStunCmd(this.Actor, false, this.m_stunTime, false, EDamageType.NORMAL);
                pcmd.Origin = base.transform.position;
                hitActor.ExternalExecute(pcmd);

                pcmd = new CPushCmd(this.Actor, this.m_pushPower, 20f, EPushHitType.RADIAL_PUSH);
                pcmd.Origin = base.transform.position;
                hitActor.ExternalExecute(pcmd);

                pcmd = new CShieldBreakCmd(this.Actor);
                pcmd.Origin = base.transform.position;
                hitActor.ExternalExecute(pcmd);
            }
        }

        // Signal syne

        GameObject damageSynergyPrefab = CGameDirector.GetInstance().SynergyFactory.GetDamagePrefab();
        // Spawned through CNetwork at the caster's position and rotation, then marked one-shot,
        // normal damage and tagged with the caster's faction name.
        GameObject synergyGo = (GameObject)CNetwork.Instantiate(damageSynergyPrefab, base.transform.position, transform.rotation);

        CDamageSynergyObject dmgObj = synergyGo.GetComponent<CDamageSynergyObject>();
        dmgObj.m_source = this.Actor;
        dmgObj.m_faction = this.Actor.GetFaction().GetName();
        dmgObj.m_oneShot = true;
        dmgObj.m_damageType = EDamageType.NORMAL;

        // Turning comes back as soon as the slam lands; OnEnd and OnInterrupt release it again.
        this.m_turnSemaphore.Unlock();
    }

    protected override void OnEnd()
    {
        base.OnEnd();
        this.m_turnSemaphore.Unlock();
    }

    protected override void OnInterrupt()
    {
        base.OnInterrupt();
        this.m_turnSemaphore.Unlock();
    }

    public float GetRange()
    {
        return this.m_aiRangeHint;
    }
}
