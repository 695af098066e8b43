using UnityEngine;

/// <summary>
/// Skill called Wind, creates a repulsion are in the face of the dragon that moves "curiously" players and few more things, it also
/// allows the dragon to turn while winding, nice for core skills
/// </summary>
public class CDragonDMWindTool : CCooldownSkill2
{
    private IRulesSemaphore m_semTurn;

    public CEnterExitAreaInteract m_windZone;

    public override void Start ()
    {
        base.Start();
        DeactivateWindForce();
        m_semTurn = Actor.GetSemaphore(ERules.TURN);
    }

    /// <summary>
    /// The turn lock is held from begin to end or interrupt, so every exit path must unlock it.
    /// </summary>
    protected override void OnBegin()
    {
        base.OnBegin();
        m_semTurn.Lock();
    }

    protected override void OnEnd()
    {
        base.OnEnd();
        DeactivateWindForce();
        m_semTurn.Unlock();
    }

    /// <summary>
    /// The wind zone is turned off on this path as well as on OnEnd.
    /// </summary>
    protected override void OnInterrupt()
    {
        base.OnInterrupt();
        DeactivateWindForce();
        m_semTurn.Unlock();
    }

    protected override void OnDeploy()
    {
        base.OnDeploy();
        WindForce();
    }

    private void WindForce()
    {
        CNetwork.Call("RPCWindForce", this, RPCMode.AllBuffered);
    }

    [CriticalRPC]
    protected void RPCWindForce()
    {
        if (m_windZone)
        {
            m_windZone.gameObject.active = true;
            m_windZone.RechargeCommands();
            m_windZone.ForceStart();
            var particles = m_windZone.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].Play();
            }

        }
    }

    private void DeactivateWindForce()
    {
        CNetwork.Call("RPCDeactivateWindForce", this, RPCMode.AllBuffered);
    }

    [CriticalRPC]
    protected void RPCDeactivateWindForce()
    {
        if (m_windZone)
        {
            m_windZone.ForceFinish();
            m_windZone.gameObject.active = false;
            var particles = m_windZone.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particles.Length; i++)
            {
                particles[i].Stop();
            }
        }

    }
}
