/*
 * Animates a spawner body and a second engine that holds its machine-gun clips, driven by actor
 * events and by outside calls. Summon plays the born clip and raises SPAWNER_BORN_START. Later it
 * raises SPAWNER_BORN_END and switches to idle. The GUNS buff reveals the gun renderers and starts
 * their idle at the body's current waiting time. SetTarget and StopAim are called from outside to
 * pose or release the guns' aim clip according to distance.
 */
using UnityEngine;

public class CSpawnerAnimationEngine : CNetworkedAnimationEngine
{
    [HideInInspector]
    public bool m_lifted = false;
    /// <summary>
    /// Holds the gun clips. It must be assigned before SetTarget, StopAim, MachineGunStart or a
    /// GUNS buff runs, because each of them dereferences it.
    /// </summary>
    public CNetworkedAnimationEngine m_machineGuns;
    /// <summary>
    /// The delay passed to CallAsync before the born sequence ends. It defaults to 40.
    /// </summary>
    public int m_bornEndFrame = 40;

    private AnimationCurve m_blendCurve = AnimationCurve.Linear(0, 0, 1, 1);

    public CSpawnerAnimationEngine()
        : base()
	{

	}

    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.SPAWNER_SPAWN, new DActorSystemEvent(Spawn));
        Actor.RegisterCallback(EEvents.ON_ANY_HIT, new DActorSystemEvent(HitTaken));
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(Destroyed));
        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
        Actor.RegisterCallback(EEvents.SPAWNER_ADD_BUFF, new DActorSystemEvent(BuffAdded));
        Actor.RegisterCallback(EEvents.SPAWNER_MACHINEGUN_START, new DActorSystemEvent(MachineGunStart));

        GetAnimation("waiting").Play();
    }

    public void SetTarget(float distance)
    {
        const float HEIGHT = 10;
        CAnimationData2 ad = m_machineGuns.GetAnimation("aim");
        // Maps distance to the aim clip's normalized time through the elevation angle over a fixed
        // height of 10. For example, a distance of 10 gives atan2(10,10)=π/4, and dividing by π/2
        // gives 0.5. A distance of 0 gives 1, and larger positive distances approach 0.
        ad.SetNormalizedTime(Mathf.Atan2(HEIGHT, distance) / (Mathf.PI * 0.5f));
        ad.SetBlendWeight(1);
    }

    public void StopAim()
    {
        CAnimationData2 ad = m_machineGuns.GetAnimation("aim");
        ad.Stop();
    }

    void MachineGunStart(EEvents p_event, object data)
    {
        GetAnimation("attack").Play();
        m_machineGuns.GetAnimation("attack").Play();
    }

    void BuffAdded(EEvents p_event, object data)
    {
        // Only the GUNS buff is handled. Equals on the enum constant returns false for null or for
        // any other buff.
        if (CSpawnerActor.EBuffs.GUNS.Equals(data))
        {
            var renderers = m_machineGuns.GetComponentsInChildren<Renderer>();
            foreach (var r in renderers)
            {
                r.enabled = true;
            }
            // Starts the gun idle at the current time of the body's waiting clip, so that the two
            // clips stay aligned.
            m_machineGuns.Play("idle", GetAnimation("waiting").GetTime());
        }
    }

    void Summon(EEvents p_event, object data)
    {
        GetAnimation("born").Play();
        Actor.TriggerEvent(EEvents.SPAWNER_BORN_START);
        // The born-end event and the switch to idle run later inside the callback, so listeners
        // see BORN_START at once and BORN_END only after the delay.
        CallAsync(m_bornEndFrame, () => 
        { 
            Actor.TriggerEvent(EEvents.SPAWNER_BORN_END);
            GetAnimation("idle").Play();
        });

    }

    void HitTaken(EEvents p_event, object data)
    {
        GetAnimation("lightHit").Play();
    }

	void Spawn(EEvents p_event, object data)
	{
	    GetAnimation("spawn").Play();
	}

	void Destroyed(EEvents p_event, object data)
	{
	    GetAnimation("death").Play();
	}
}
