/*
 * Fat phoenix special enemy with walking locked from Start; instead, while not mid-jump, it turns
 * every frame toward the DM cursor when possessed or toward the blackboard target otherwise. Born,
 * a critical RPC, restores life, spawn origin, possession and bounty timing on a new instance. A
 * heavy hit first cancels any jump in progress, and possession out resets the jump skill.
 */
using UnityEngine;

public class CPhoenixFatActor : CSpecialEnemyActor
{
    protected override void Start()
    {
        base.Start();

        // Nothing in this class unlocks this semaphore, so walking stays blocked.
        GetRules().GetSemaphore(new[] { ERules.WALK }).Lock();
    }

    void Update()
    {
        if (IsDead())
        {
            return;
        }
        if (!GetComponent<CSkillFatPhoenixJump>().IsOnCourse())
        {
            Transform target;

            if (IsDMPossessed())
            {
                CDMMain dm = CDMMain.GetDMModule<CDMMain>();
                target = dm.GetDMActor().GetDMCursor().transform;
            }
            else
            {
                target = Actor.GetFromBlackboard<Transform>(typeof(CFindTargetFilter));
            }

            if (target)
            {
                Vector3 direction = target.position - transform.position;

                direction.y = 0.0f;

                Actor.TurnTo(direction.normalized);
            }
        }
    }

    [CriticalRPC]
    protected void Born(int life, ESpawnOrigin spawnOrigin, bool DMPossessed, bool DMBounty)
    {
        GetComponent<CGPLife>().SetLife(life);
        m_spawnOrigin = spawnOrigin;
        CDMMain.GetDMModule<CDMMain>().ModifyCreep(this);

        if (DMPossessed)
        {
            // Any current possession is finished before this creep is possessed.
            CDMMain.GetDMModule<CDMMain>().GetDMActor().FinishPossession();
            CDMMain.GetDMModule<CDMMain>().GetDMActor().PossessThisCreep(this);
        }

        if (DMBounty)
        {
            StartBountyRemove();
        }
    }

    protected override void TakeHeavyHit()
    {
        if (GetComponent<CSkillFatPhoenixJump>().IsOnCourse())
        {
            GetComponent<CSkillFatPhoenixJump>().Interrupt();
            GetComponent<CPhoenixFatAnimationEngine>().InterruptJump();
        }

        base.TakeHeavyHit();
    }

    protected override void SpecificPossessOutChanges()
    {
        base.SpecificPossessOutChanges();

        GetComponent<CSkillFatPhoenixJump>().Reset();
    }

    public override string GetActorName()
    {
        return "FatPhoenix";
    }
}
