/*
 * Dragon boss actor that sets itself up on Awake and reacts to boss and game events. It drops
 * collision with the floor collider below it and caches its components. Attack-start events turn
 * its danger zone on, and the matching impact or end events turn it off. On the server, a party
 * wipe locks m_cheerSemaphore. GoBerserk switches on the fire area and records the BERSERK state.
 * At zero life, the boss hides its inside collider area locally, turns off the berserk area on all
 * peers through an RPC, and raises AK_ELDER_DRAGON_END.
 */
using UnityEngine;

public class CDragonBossActor : CBossActor
{
    public GameObject m_berserkFireArea;
    public GameObject m_insideColliderArea;
	public CSpringer m_dragonHat;
    
    private int m_currentMilestone;

    private CGPLife m_life;
    private CBaseStatus m_invStatus;

    private IRulesSemaphore m_cheerSemaphore;

    private EDragonBossState m_state;

    private CDangerZoneBasicRegister m_danger;

    protected override void Awake()
    {
        base.Awake();
        RaycastHit hit;
        // The ray starts 100 units above the boss and casts 2000 units down, against the floor
        // layers only. The first floor collider it hits stops colliding with the boss's own
        // collider. If nothing is hit, no collision is ignored.
        if (Physics.Raycast(transform.position + Vector3.up * 100, Vector3.down, out hit, 2000, CGameDirector.GetInstance().GetLayerRepository().GetFloorLayersValue()))
        {
            Physics.IgnoreCollision(this.collider, hit.collider);
        }
        
        
       
        // Obtain components
        m_danger = GetComponent<CDangerZoneBasicRegister>();
        m_life = GetComponent<CGPLife>();

        m_cheerSemaphore = GetSemaphore(default(ERules));

        // Start callbacks
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, OnDeath);
        var heavenTool = GetComponent<CDragonHeavenTool>();
        if (heavenTool)
        {
            heavenTool.SetSkillUp(true);
        }

        // Only the server registers PlayersWipe, so the cheer semaphore is locked only on the
        // server.
        if (CNetwork.IsServer())
        {
            CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.NO_LIFE_LEFT, PlayersWipe);
        }

        // The events pair up: tail stomp start with ground hit, frontal attack start with end, and
        // fly attack begin with fall impact. The danger zone is active between each start and its
        // end event.
        RegisterCallback(EEvents.DRAGON_BOSS_TAIL_STOMP_START, ActivateDanger);
        RegisterCallback(EEvents.DRAGON_BOSS_FRONTAL_ATTACK_START, ActivateDanger);
        RegisterCallback(EEvents.DRAGON_BOSS_FLY_ATTACK_BEGIN, ActivateDanger);

        RegisterCallback(EEvents.DRAGON_BOSS_TAIL_STOMP_GROUND_HIT, DeactivateDanger);
        RegisterCallback(EEvents.DRAGON_BOSS_FRONTAL_ATTACK_END, DeactivateDanger);
        RegisterCallback(EEvents.DRAGON_BOSS_FLY_ATTACK_FALL_IMPACT, DeactivateDanger);
    }

    private void ActivateDanger(EEvents id, object data)
    {
        m_danger.Activate();
    }

    private void DeactivateDanger(EEvents id, object data)
    {
        m_danger.Deactivate();
    }

    protected override void Start()
    {
        base.Start();
        CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AK_ELDER_DRAGON_BORN, this);
    }

    public override void GoBerserk()
    {
        // m_berserkFireArea is used here with no null check, unlike in TurnOffBerserkArea.
        m_berserkFireArea.SetActiveRecursively(true);
        m_state = EDragonBossState.BERSERK;
    }

    public override void ActivateUltra()
    {
        GetComponent<CDragonHeavenTool>().ForceSkill();
    }

    void PlayersWipe(EGameEvent id, params object[] data)
    {
        m_cheerSemaphore.Lock();
    }
	
    public void OnDestroy()
    {
    }

    public void PlayStartLine()
    {
        CFxManager.StaticPlay("Enemies/ElderDragon/Greet", gameObject);
    }

    void OnDeath(EEvents id, object data)
    {
        // This deactivation is local, while the berserk area below is switched off on every peer
        // by the RPC.
        if(m_insideColliderArea)
        {
            m_insideColliderArea.SetActiveRecursively(false);
        }

        CNetwork.Call("TurnOffBerserkArea", this, RPCMode.All);


		CGameEventEngine.GetInstance ().TriggerEvent (EGameEvent.AK_ELDER_DRAGON_END);
    }

    [CriticalRPC]
    void TurnOffBerserkArea()
    {
        if (m_berserkFireArea)
        {
            m_berserkFireArea.SetActiveRecursively(false);
        }
    }

    public int GetCurrentMilestone()
    {
        return m_currentMilestone;
    }

    public EDragonBossState GetDragonBossState()
    {
        return m_state;
    }
}
