/*
 * Tracks the dungeon master's evil meter. On the server, game-event callbacks turn player hits,
 * downs, revives, bounty-enemy deaths and drop pickups into evil amounts. AddEvil clamps these
 * into the meter, raises the tier and drives the bar view and voice events, while ChangeTier
 * pushes each tier's monster population cap to the DM module. Filling the meter marks it complete
 * and draws evil cards after a delay. StartEvilEvent resets the meter, and FinishDangerEvent drops
 * back to tier 0.
 */
using System;
using UnityEngine;

/// <summary>
/// One step of the tier table: the meter fraction above which it applies, and the monster cap it
/// sets.
/// </summary>
[Serializable]
public class CDMEvilTier
{
	public float m_perc;
	public int m_monsterCap;
}

public class CDMEvilSystem : CActorComponent
{
    public GameObject m_evilFeedback;
    public int m_evilMax;
	public CDMEvilTier [] m_tiers;
	private int m_actualTier = 0;
	public float m_eventComfirmDelay;
    private CDMEvilBarView3D m_evilBarView;
    private GameObject m_dmGUICamera;
	public GameObject m_incomingEvilHudPrefab = null;
	private CDMIncomingEvilView m_incomingEvilView = null;

    private float m_evilMeter;
    private float m_matchTotalEvil;
    private CDMActor m_dmActor;
	private bool m_evilCompleted;
	private bool m_evilEvent;
	private bool m_active = true;
	
	private CBaseStatus m_manaStatus;
	private CBaseStatus m_handStatus;

	private float m_possessionBountyMultiplier = 1.0f;

    private void Start()
    {
        // Only the server registers the callbacks and resolves the actor and bar view; on clients
        // these fields stay null.
        if (!CNetwork.IsServer())
        {
            return;
        }
        CGameEventEngine gameEvents = CGameEventEngine.GetInstance();
        gameEvents.RegisterCallback(EInteractiveGameEvent.PLAYER_HIT_TAKEN, PlayerHitTaken);
        gameEvents.RegisterCallback(EInteractiveGameEvent.PLAYER_DEATH, PlayerDeath);
        gameEvents.RegisterCallback(EInteractiveGameEvent.PLAYER_REVIVE, PlayerRevive);
        gameEvents.RegisterCallback(EInteractiveGameEvent.ENEMY_DEATH, EnemyDeath);
        gameEvents.RegisterCallback(EInteractiveGameEvent.ENEMY_DROP_PICK_UP, EnemyDropPickUp);
        gameEvents.RegisterCallback(EGameEvent.END_HOLY_SHIT, FinishDangerEvent);
        m_dmActor = (CDMActor)Actor;
        m_evilBarView = m_dmActor.m_dmGUICamera.GetComponentInChildren<CDMEvilBarView3D>();
		
		if(m_incomingEvilHudPrefab)
		{
			GameObject incomingEvil = (GameObject)UnityEngine.GameObject.Instantiate(m_incomingEvilHudPrefab);
			incomingEvil.transform.parent = this.transform;
			m_incomingEvilView = incomingEvil.GetComponent<CDMIncomingEvilView>();
		}
		
        // The tier 0 monster cap and bar tier are applied after a 0.01 s delay rather than
        // immediately.
        CallAsync(0.01f, ()=>
			{
				ChangeTier();
			}
		);
    }

    /// <summary>
    /// Zeroes the meter and clears completion; while the event flag is set, AddEvil only adds to
    /// the match total.
    /// </summary>
    public void StartEvilEvent()
    {
        m_evilEvent = true;
		m_evilCompleted = false;
        m_evilMeter = 0;
        m_evilBarView.ActualizeEvilBar( 0);
        m_evilBarView.Return();
    }

    /// <summary>
    /// Returns the tier and monster cap to tier 0 without touching the meter.
    /// </summary>
    public void FinishDangerEvent(EGameEvent id, params object[] data)
    {
        m_evilEvent = false;
        m_actualTier = 0;
        ChangeTier();
    }

    /// <summary>
    /// perc is a fraction of m_evilMax: with m_evilMax 1000, perc 0.02 adds 20, and a negative perc
    /// subtracts.
    /// </summary>
    public void AddEvilPerc(String type, float perc, Vector3 pos)
    {
        AddEvil(type, m_evilMax * perc, pos);
    }
	
	private void AddEvil(String type, float val, Vector3 pos)
	{
		if(!m_active)
			return;

        // show incoming evil on player view
		if(m_incomingEvilView)
		{
			m_incomingEvilView.ShowIncomingEvil(val, type);
		}
		else
		{
			Debug.LogWarning("m_incomingEvilView is null");
		}
		
        // The match total counts every amount, negative ones included, even when the meter is full
        // or an event is running.
        m_matchTotalEvil += val;
		if(m_evilCompleted)
			return;

		if(m_evilEvent)
			return;

		float prevMeter = m_evilMeter;
		
        m_evilMeter += val;
		// Clamping keeps the meter within 0..m_evilMax, so a full meter gives perc exactly 1
		// below.
		m_evilMeter = Mathf.Clamp(m_evilMeter, 0, m_evilMax);

        float perc = m_evilMeter / m_evilMax;
        // The tier moves at most one step per call: with thresholds 0, 0.3 and 0.6, a jump from
        // 0.1 to 0.7 moves from tier 0 to tier 1 only, and the next gain moves to tier 2.
        if (m_actualTier < this.m_tiers.Length - 1 && perc > this.m_tiers[m_actualTier + 1].m_perc)
        {
            this.m_actualTier++;
            ChangeTier();
        }

		m_evilBarView.ActualizeEvilBar(perc);
        // Each check compares the old and new fractions, so a voice event fires only when the
        // meter rises past its threshold; reaching full also freezes the meter until
        // StartEvilEvent.
        if (perc == 1 && prevMeter < m_evilMax)
		{
            ShowEvilIcons();
			m_evilCompleted = true;
			m_evilBarView.Spring();
			
			Actor.TriggerEvent( EEvents.DMM_VO_EVIL_100 );
		}
		else if(perc > 0.85f && (prevMeter/m_evilMax) < 0.85f)
		{
			Actor.TriggerEvent( EEvents.DMM_VO_EVIL_85 );
		}
		else if(perc > 0.5f && (prevMeter/m_evilMax) < 0.5f)
		{
			Actor.TriggerEvent( EEvents.DMM_VO_EVIL_50 );
		}
	}

    public float GetActualEvil()
    {
        return m_evilMeter;
    }

    public void Deactivate()
    {
        m_active = false;
        m_evilBarView.gameObject.SetActiveRecursively(false);
    }

    public void Activate()
    {
        m_active = true;
        m_evilBarView.gameObject.SetActiveRecursively(true);
    }

    private void ShowEvilIcons()
    {
        CallAsync(0.6f, ()=>
		{
			m_dmActor.m_cardSystem.DrawEvilCards();
		} );
    }

    public bool OnEvilEvent()
    {
        return m_evilEvent;
    }

    public int GetActualTier()
    {
        return m_actualTier;
    }

    private void ChangeTier()
    {
        // Writes the current tier's cap into the shared DM module, so m_actualTier must index
        // inside m_tiers.
        CDMMain.GetDMModule<CDMMain>().m_monsterPopCap = this.m_tiers[m_actualTier].m_monsterCap;
        m_evilBarView.SetTier(m_actualTier);
    }

    /// <summary>
    /// Rounded to the nearest whole number.
    /// </summary>
    public int GetTotalEvil()
    {
        return (int)Mathf.Round(m_matchTotalEvil);
    }

    public void SetPossessionBountyMultiplier(float possessionBountyMultiplier)
    {
        m_possessionBountyMultiplier = possessionBountyMultiplier;
    }
	
	#region evil avatar messages
	private void PlayerDeath(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
	{
		if(source is CEnemyActor && ((CEnemyActor)source).IsDMPossessed())
		{
            AddEvilPerc("DM_POSSESSED_PLAYER_DAMAGE_ANNOUNCE", .5f * .04f, target.transform.position);
		}
		else
		{
			AddEvilPerc("DM_PLAYER_DOWNED_ANNOUNCE", 0.013333333f, target.transform.position);
		}
	}

	private void PlayerRevive(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
	{
        AddEvilPerc("DM_PLAYER_DEATH_ANNOUNCE", 0.033333f, target.transform.position);
	}

	private void PlayerHitTaken(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
	{
		// Hits blocked by a warrior's shield or taken while invulnerable add no evil.
		if(target is CWarriorActor && ((CWarriorActor)target).IsShieldProtected(new Vector3(0,0,0)))
			return;
		if(target.IsInvulnerable())
			return;
		
		// data[0] is read as an int damage amount: 30 damage gives 30 × 0.00033333 ≈ 0.01 of
		// m_evilMax, and a possessed attacker makes it 1.5 times that.
		if(data [0] != null)
		{
			if(source is CEnemyActor && ((CEnemyActor)source).IsDMPossessed())
			{
                AddEvilPerc("DM_POSSESSED_PLAYER_DAMAGE_ANNOUNCE", (int)data[0] * 1.5f * EVIL_COEF_PLAYER_DAMAGE, target.transform.position);
			}
			else
			{
                AddEvilPerc("DM_PLAYER_DAMAGE_ANNOUNCE", (int)data[0] * EVIL_COEF_PLAYER_DAMAGE, target.transform.position);
			}
      	}
	}

    private const float EVIL_COEF_PLAYER_DAMAGE = 0.00033333f;
    private void EnemyDeath(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
	{ 
      CEnemyActor enemyTarget = (CEnemyActor)target;
      if(enemyTarget && enemyTarget.HasDMBountyOn())
      {
          // Killing a bounty-marked enemy removes evil, its loss scaled by the multiplier set in
          // SetPossessionBountyMultiplier.
          AddEvilPerc("DM_POSSESSED_MONSTER_DEATH_ANNOUNCE", -enemyTarget.m_possessionLoss * m_possessionBountyMultiplier, target.transform.position);
      }
	}
	
	private void EnemyDropPickUp(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
	{
		if(data.Length == 0)
		{
			return;
		}
		// data[0] must be a drop item; its gain is added as an absolute amount, not a fraction, at
		// the picker's position.
		CGPDropItem item = (CGPDropItem) data[0];
        if (item)
        {
            AddEvil("DM_DROP_STEAL_ANNOUNCE", item.m_evilGain, source.transform.position);
        }
	}
	#endregion
}
