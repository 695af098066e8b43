/*
 * Runs the dungeon master's side of a match. Awake builds the commander and possession-stack views
 * and sets the DM game state on every peer; the server then wires the card, evil and commander
 * systems, a trimmed spawn balance, HUDs, cursor and GUI camera. Each frame the server tracks the
 * selected enemy and a stack of up to five enemies, and reads keys 1–5 and F to possess.
 * Possessing moves control from the enemy's AI brains to its input brain, switches from the RTS
 * camera to the follow camera and gives the enemy a derived faction. FinishPossession undoes these
 * steps and returns to card play.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CDMActor : CActor
{
  /// <summary>
  /// Created hidden in Start; shown while a possessed creep or summoned commander is being steered,
  /// and hidden again by FinishPossession.
  /// </summary>
  private CMouseAimPositionHelper m_mouseAim;

  public CDMCursor m_dmCursorPrefab;

  [HideInInspector]
  public CDMCursor m_dmCursor;

  public GameObject m_selectionTopHudPrefab;

  public GameObject m_selectionBottomHudPrefab;

  public GameObject m_sheepPrefab;

  public GameObject m_dmGUICameraPrefab;

  [HideInInspector]
  public GameObject m_dmGUICamera;

  [HideInInspector]
  public CDMCardSystem m_cardSystem;

  [HideInInspector]
  public CDMEvilSystem m_evilSystem;

  [HideInInspector]
  public CDMCommanderSystem m_commanderSystem;

  /// <summary>
  /// The inspector value is replaced by the DM deck's trait in ApplyDMTrait when a match is
  /// running.
  /// </summary>
  public EDMTrait m_dmTrait;

  /// <summary>
  /// Replaced by the deck's possession ability in Awake during a match, then pushed into each
  /// possessed enemy's CDMPossessionAbility.
  /// </summary>
  public EDMPossessionAbilities m_possessionAbility;

  public float m_possesMoveSpeed;
  public int m_lifeBoostPosses;

  public CDMCommanderView m_commanderViewPrefab;

  /// <summary>
  /// Lists the possessed creep's skills; filled in PossessThisCreep and
  /// UpdatePossessedSkillsShowed, and cleared in FinishPossession.
  /// </summary>
  private CDMCommanderView m_possessionView;

  public CDMPossessionStackView m_possessionViewPrefab;

  /// <summary>
  /// Shows one icon per m_possessionStack entry at the same index, with the possessed creep's icon
  /// selected.
  /// </summary>
  private CDMPossessionStackView m_possessionStackView;

  public CDMEnemyBalance m_dmBalance;

  /// <summary>
  /// The highlighted enemy that F will possess; null when nothing is selected.
  /// </summary>
  private CEnemyActor m_selectedEnemy;

  /// <summary>
  /// The enemy currently under control; null whenever m_isPossessing is false.
  /// </summary>
  private CEnemyActor m_actualRetainedCreep;

  private CBaseStatus m_lifeBoostStatus;

  /// <summary>
  /// Cleared by SummonCommander and not set again here, so from then on keys 1–5 and F can no
  /// longer start a possession.
  /// </summary>
  private bool m_canPosses = true;

  /// <summary>
  /// Holds at most five enemies; indices 0–4 match keys 1–5. AddEnemyToStack evicts an entry when
  /// the stack is full.
  /// </summary>
  private List<CEnemyActor> m_possessionStack = new List<CEnemyActor>();

  private bool m_isPossessing;

  private CFloatingHud m_selectionTopHud;

  private CFloatingHud m_selectionBottomHud;

  private CLabel m_selectionBottomHudLabel;

  private IProfile m_profile;

  private CDMActorEffectEngine m_dmEffectEngine;

  protected override void Awake()
  {
    base.Awake();

    // Both views are created before the server check, so clients get them too. Everything below
    // that check runs only on the server, and on a client the system fields stay null.
    m_possessionView = (CDMCommanderView)Instantiate(m_commanderViewPrefab);
    m_possessionView.Deactivate();

    m_possessionStackView = (CDMPossessionStackView)Instantiate(m_possessionViewPrefab);
    m_possessionStackView.Deactivate();

    CGameDirector.GetInstance().ChangeState(CGameDirector.EGameState.DM_MODE);
    if (!CNetwork.IsServer())
      return;
    m_cardSystem = GetComponent<CDMCardSystem>();
    m_evilSystem = GetComponent<CDMEvilSystem>();
    m_commanderSystem = GetComponent<CDMCommanderSystem>();
    CDMMain.GetDMModule<CDMMain>().SetDMActor(this);
    CDMMain.GetDMModule<CDMSpecialsSpawner>().enabled = false;
    var eventEngine = CGameEventEngine.GetInstance();
    eventEngine.RegisterCallback(EInteractiveGameEvent.PLAYER_RAISE, new DIntereactiveGameEvent(PlayerRaise));
    eventEngine.RegisterCallback(EInteractiveGameEvent.ELITE_ENEMY_DEATH, new DIntereactiveGameEvent(EliteDeath));
    eventEngine.RegisterCallback(EInteractiveGameEvent.PLAYER_REVIVE, new DIntereactiveGameEvent(PlayerRevive));
    eventEngine.RegisterCallback(EGameEvent.TICKET_COLLECTED, new DGameEvent(TicketCollected));

    // During a match the deck's setting wins over the inspector value.
    if (CMatchController.GetInstance().IsInMatch())
      m_possessionAbility = CGameController.GetInstance().GetDmSeat().DMDeck.PossessAbility;
    InstantiateDMView();
    FixMonsterBalance();

    if (CMatchController.GetInstance().IsInMatch())
    {
      var dmSeat = CGameController.GetInstance().GetDmSeat();
      // The lambda reads the seat profile's input each time it is called, so the controls follow
      // the seat's current profile instead of being fixed at construction.
      Func<IInput> getter = () => { return dmSeat.Profile.GetRelatedInput(); };
      m_gameplayJoystick = new CGameplayMouseKeyboard(getter, this.Actor, new EInputButtons[0]);
    }
    else
    {
      m_gameplayJoystick = new CGameplayMouseKeyboard(this.Actor, new EInputButtons[0]);
    }

    ((CGameplayMouseKeyboard)m_gameplayJoystick).HideGUI();

    CMouseCursor.GetInstance().ShowCursor(false);
    CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.GAME_PAUSE, new DGameEvent(OnPause));
    // The DM actor sits at the origin; the cursor from InstantiateDMView was already spawned at
    // the old position.
    transform.position = Vector3.zero;

    // Every special or elite enemy that spawns joins the possession stack, which can push out a
    // lower-ranked entry once five are held.
    CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.ENEMY_SPAWN, (id, data) =>
    {
      var enemy = (CEnemyActor)data[0];
      if (enemy != null)
      {
        if (enemy.IsSpecialEnemy() || enemy.IsElite())
        {
          this.AddEnemyToStack(enemy);
        }
      }
    });
  }

  void Start()
  {
    if (!CNetwork.IsServer())
      return;
    // Server-only setup that needs the match difficulty and the main camera's rigs; the RTS camera
    // drives the view until a possession starts.
    this.ChangeDamageMultiplierBase(CMatchController.GetInstance().DifficultyObject.SpellDamageMultiplier);
    Camera.main.GetComponent<CRTSCamera>().enabled = true;
    Camera.main.GetComponent<CCameraFollow>().enabled = false;
    // Both distances grow by 1.4×, for example 10 to 14, so the follow camera used during
    // possession sits further out.
    Camera.main.GetComponent<CCameraFollow>().m_maxDistance *= 1.4f;
    Camera.main.GetComponent<CCameraFollow>().m_minDistance *= 1.4f;
    m_mouseAim = CMouseAimPositionHelper.CreateMouseAim();
    m_mouseAim.Hide();
    // Runs after Awake has looked up m_cardSystem and m_evilSystem, which some traits change.
    ApplyDMTrait();
  }

  private void Update()
  {
    if (!CNetwork.IsServer())
      return;
    // A selected enemy that has died is dropped; a living one keeps its HUD placed on its screen
    // bounds.
    if (HasEnemySelected())
    {
      if (m_selectedEnemy.IsDead())
      {
        UnselectEnemy();
      }
      else
      {
        PlaceFloatingHud();
      }
    }
    if (m_isPossessing)
    {
      // The Unity boolean check also catches a destroyed creep, so possession ends even if the
      // object was removed without dying.
      if (!m_actualRetainedCreep || m_actualRetainedCreep.IsDead())
      {
        FinishPossession();
      }
    }

    if (m_possessionStack.Count > 0)
    {
      // Walks backwards because RemoveEnemyFromStack removes entries and shifts later indices
      // down.
      for (int i = m_possessionStack.Count - 1; i >= 0; i--)
      {
        if (m_possessionStack[i] == null || m_possessionStack[i].IsDead())
        {
          RemoveEnemyFromStack(m_possessionStack[i]);
        }
      }
    }

    // Keys 1–5 map to stack indices 0–4; PossessFromStack ignores any index past the current
    // count.
    if (Input.GetKeyDown(KeyCode.Alpha1))
    {
      PossessFromStack(0);
    }

    if (Input.GetKeyDown(KeyCode.Alpha2))
    {
      PossessFromStack(1);
    }

    if (Input.GetKeyDown(KeyCode.Alpha3))
    {
      PossessFromStack(2);
    }

    if (Input.GetKeyDown(KeyCode.Alpha4))
    {
      PossessFromStack(3);
    }

    if (Input.GetKeyDown(KeyCode.Alpha5))
    {
      PossessFromStack(4);
    }

    // F toggles: it possesses the selected enemy or releases the current one.
    if (m_canPosses && Input.GetKeyDown(KeyCode.F))
    {
      if (!this.IsPossessing())
      {
        this.BeginPossession();
      }
      else
      {
        this.FinishPossession();
      }
    }
  }

  private void InstantiateDMView()
  {
    // Each view piece is optional; a missing prefab leaves its field null.
    if (m_selectionTopHudPrefab)
    {
      GameObject topHud = Instantiate(m_selectionTopHudPrefab) as GameObject;
      topHud.transform.parent = this.transform;
      m_selectionTopHud = topHud.GetComponent<CFloatingHud>();
      m_selectionTopHud.m_isActive = false;
    }

    if (m_selectionBottomHudPrefab)
    {
      GameObject bottomHud = Instantiate(m_selectionBottomHudPrefab) as GameObject;
      bottomHud.transform.parent = this.transform;
      m_selectionBottomHud = bottomHud.GetComponent<CFloatingHud>();
      m_selectionBottomHudLabel = bottomHud.GetComponentInChildren<CLabel>();
      m_selectionBottomHud.m_isActive = false;
    }

    if (m_dmCursorPrefab)
    {
      m_dmCursor = Instantiate(m_dmCursorPrefab, this.transform.position, Quaternion.identity) as CDMCursor;
      m_dmCursor.SetDMActor(this);
    }
    if (m_dmGUICameraPrefab)
    {
      // The GUI camera is placed 100 units up, copies the main camera's rotation and takes the
      // prefab's name.
      m_dmGUICamera = Instantiate(m_dmGUICameraPrefab, new Vector3(0f, 100f, 0f), Quaternion.identity) as GameObject;
      m_dmGUICamera.transform.parent = this.transform;
      m_dmGUICamera.transform.rotation = Camera.main.transform.rotation;
      m_dmGUICamera.name = m_dmGUICameraPrefab.name;
    }
  }

  private void FixMonsterBalance()
  {
    if (CMatchController.GetInstance().IsInMatch())
    {
      CGameSeat seat = CGameController.GetInstance().GetDmSeat();
      var totalCards = seat.DMDeck.GetAllCards();
      // Monster and special cards are combined, and the inner loop casts each one to
      // CDMSquadSpawnCard to compare its prefab.
      var monsters = new List<CDMCard>(totalCards[ECardType.MONSTER]);
      monsters.AddRange(totalCards[ECardType.SPECIAL]);

      // Edits a clone, so the m_dmBalance asset itself keeps its values.
      var balance = (CDMEnemyBalance)Instantiate(m_dmBalance);
      for(int j = 0; j < balance.m_enemyInfo.Count; j++)
      {
        bool found = false;
        for(int i = 0; i < monsters.Count; i++)
        {
          if(balance.m_enemyInfo[j].m_prefab == ((CDMSquadSpawnCard)monsters[i]).m_monsterPrefab)
          {
            found = true;
            break;
          }
        }

        // An enemy type with no card in the deck gets cost 999, weight 0 and global max 0, so the
        // spawner gets no weight or quota for it.
        if(!found)
        {
          balance.m_enemyInfo[j].m_spawnCost = 999;
          balance.m_enemyInfo[j].m_spawnWeight = 0;
          balance.m_enemyInfo[j].m_globalSpawnMax = 0;
        }
      }

      CDMMain.GetDMModule<CDMMain>().SetEnemyBalance(balance);
    }
  }

  private void OnDisable()
  {
    // Shows the system cursor again, which Awake hid.
    CMouseCursor.GetInstance().ShowCursor(true);
    CGameEventEngine.GetInstance().UnregisterCallback(EGameEvent.GAME_PAUSE, new DGameEvent(OnPause));
  }

  public override bool IsDead()
  {
    // The DM is never reported dead, so death checks never remove it.
    return false;
  }

  public void ActivateEvilSystem()
  {
    m_evilSystem.Activate();
  }

  public void DeactivateEvilSystem()
  {
    m_evilSystem.Deactivate();
  }

  public void ChangeMana(int size, bool val)
  {
    // size is a change to the current maximum: m_manaMax 5 with size 1 gives 6, and val is passed
    // through unchanged.
    m_cardSystem.ChangeMaxMana(m_cardSystem.m_manaMax + size, val);
  }

  public void ChangeHandSize(int size)
  {
    m_cardSystem.ChangeHandSize(size);
  }

  public float GetActualEvil()
  {
    return m_evilSystem.GetActualEvil();
  }

  public GameObject SummonCommander(Vector3 spawnPos)
  {
    // Clients always get null. On the server a null result from Summon leaves every state
    // unchanged.
    if (!CNetwork.IsServer())
      return null;
    GameObject cmd = m_commanderSystem.Summon(this, spawnPos);
    if (cmd != null)
    {
      // Possession is released first so the creep gets its AI and faction back before the DM
      // switches to commander control.
      if (this.IsPossessing())
      {
        this.FinishPossession();
      }
      CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.AK_ELDER_DRAGON_START);
      m_canPosses = false;
      m_evilSystem.Deactivate();
      m_cardSystem.FullDeactivate();
      m_dmCursor.Vanish();
      m_mouseAim.SetOwner(cmd);
      m_mouseAim.Show();
      // Skill changes on the commander rebuild the same possession view that a possessed creep
      // uses.
      cmd.GetComponent<CBaseEventEngine>().RegisterCallback(EEvents.CHANGE_SKILLS_SET, UpdatePossessedSkillsShowed);
    }
    return cmd;
  }

  public bool IsPossessing()
  {
    return m_isPossessing;
  }

  private void PossessFromStack(int stackIndex)
  {
    // Skipped when possession is disabled, the index is past the stack, or that entry is already
    // possessed; an active possession is released before the new one starts.
    if (m_canPosses && m_possessionStack.Count > stackIndex && m_possessionStack[stackIndex] != m_actualRetainedCreep)
    {
      if (m_isPossessing)
      {
        this.FinishPossession();
      }
      this.PossessThisCreep(m_possessionStack[stackIndex]);
      m_possessionStackView.SelectIcon(stackIndex);
    }
  }

  private void BeginPossession()
  {
    if (this.HasEnemySelected())
    {
      this.PossessThisCreep(m_selectedEnemy);
    }
  }

  public void PossessThisCreep(CEnemyActor ea)
  {
    // Breeder mini-mes are never possessed. SelectEnemy also refuses them, but stack hotkeys reach
    // this method directly.
    if (ea is CBreederMiniMeActor)
      return;

    m_cardSystem.UnselectCard();
    m_cardSystem.Deactivate();
    m_dmCursor.Vanish();

    m_mouseAim.SetOwner(ea.gameObject);
    m_mouseAim.Show();

    this.UnselectEnemy();
    // Later skill-set changes on the creep refresh the view through UpdatePossessedSkillsShowed.
    ea.RegisterCallback(EEvents.CHANGE_SKILLS_SET, UpdatePossessedSkillsShowed);
    ea._SpecificPossessChanges();

    CEnemyInputBrain eib = ea.GetComponent<CEnemyInputBrain>();
    CNewBaseAiBrain baseAI = ea.GetComponent<CNewBaseAiBrain>();
    CBasicBrawlerBrain brawlerAI = ea.GetComponent<CBasicBrawlerBrain>();
    CBaseAIBrain brawler = ea.GetComponent<CBasicBrawlerBrain>();

    // The creep's AI brains are stopped so they stop driving it while the input brain takes over.
    if (brawler)
    {
      brawler.enabled = false;
    }

    if (baseAI)
    {
      baseAI.Running = false;
    }

    if (brawlerAI)
    {
      brawlerAI.running = false;
    }

    if (eib)
    {
      eib.enabled = true;
      eib.SetDMActor(this);

      var eibPossesAbility = eib.GetComponent<CDMPossessionAbility>();

      if (eibPossesAbility)
      {
        eibPossesAbility.SetState(m_possessionAbility);

        // Gladiator halves the possession ability cooldown, for example 8 seconds to 4.
        if (m_dmTrait == EDMTrait.GLADIATOR)
        {
          eibPossesAbility.SetCooldown(eibPossesAbility.GetCooldown() / 2f);
        }
      }
    }

    m_actualRetainedCreep = ea;
    // The possessed creep is added to the stack even if it is neither special nor elite, which can
    // evict another entry.
    AddEnemyToStack(m_actualRetainedCreep);

    if (m_possessionView != null)
    {
      if (eib.m_spaceTool)
      {
        m_possessionView.AddSpell(eib.m_spaceTool, EPossessionSkills.SPACE_TOOL);
      }
      if (eib.m_primarySkill)
      {
        m_possessionView.AddSpell(eib.m_primarySkill, EPossessionSkills.PRIMARY_SKILL);
      }
      if (eib.m_secondarySkill)
      {
        m_possessionView.AddSpell(eib.m_secondarySkill, EPossessionSkills.SECONDARY_SKILL);
      }
      if (eib.m_skillQ)
      {
        m_possessionView.AddSpell(eib.m_skillQ, EPossessionSkills.TERTIARY_SKILL);
      }
      if (eib.m_skillE)
      {
        m_possessionView.AddSpell(eib.m_skillE, EPossessionSkills.QUATERNARY_SKILL);
      }
      m_possessionView.Activate();
    }

    // Hands the view to the follow camera: the RTS ball moves to the creep first, so
    // FinishPossession can later continue from a matching spot.
    CCameraFollow ccf = Camera.main.GetComponent<CCameraFollow>();
    Camera.main.GetComponent<CRTSCamera>().SetBallPosition(m_actualRetainedCreep.transform.position);
    Camera.main.GetComponent<CRTSCamera>().enabled = false;
    
    ccf.enabled = true;
    ccf.RegisterTarget(m_actualRetainedCreep.transform);

    // The faction is applied last among the gameplay changes; FinishPossession restores the
    // original faction through its parent.
    var possesFaction = this.PossessFaction(ea);
    ea.SetFaction(possesFaction);

    m_isPossessing = true;

    Actor.TriggerEvent(EEvents.DMM_POSSESSION);

  }

  private IFaction PossessFaction(CActor actor)
  {
    // Looks up the faction named "possesfaction" plus the actor's runtime type name, so every
    // enemy of one class shares it. It hits player targets and barrels, players hit it, enemies
    // aid it, and its parent is the actor's current faction.
    CFactions strongFaction = CFactions.GetInstance();

    IFaction possesFaction;
    strongFaction.GetFaction("possesfaction" + actor.GetType().ToString(), out possesFaction);

    IFaction playerTargetsFaction;
    strongFaction.GetFaction(EFactions.PLAYER_TARGETS.ToString(), out playerTargetsFaction);
    possesFaction.StartHitting(playerTargetsFaction);

    strongFaction.GetFaction(EFactions.BARRELS.ToString(), out playerTargetsFaction);
    possesFaction.StartHitting(playerTargetsFaction);

    IFaction playersFaction, enemiesFaction;
    strongFaction.GetFaction(EFactions.PLAYERS.ToString(), out playersFaction);
    strongFaction.GetFaction(EFactions.ENEMIES.ToString(), out enemiesFaction);

    possesFaction.SetParent(actor.GetFaction());

    playersFaction.StartHitting(possesFaction);
    enemiesFaction.StartAiding(possesFaction);

    return possesFaction;
  }

  public void FinishPossession()
  {
    // For a dead or destroyed creep the AI restore and unpossess event are skipped, but its camera
    // target is still removed.
    if (m_actualRetainedCreep)
    {
      if (!m_actualRetainedCreep.IsDead())
      {
        CEnemyInputBrain eib = m_actualRetainedCreep.GetComponent<CEnemyInputBrain>();
        CNewBaseAiBrain baseAI = m_actualRetainedCreep.GetComponent<CNewBaseAiBrain>();
        CBasicBrawlerBrain brawlerAI = m_actualRetainedCreep.GetComponent<CBasicBrawlerBrain>();

        if (baseAI)
        {
          baseAI.Running = true;
        }

        if (brawlerAI)
        {
          brawlerAI.running = true;
          brawlerAI.enabled = true;
        }

        if (eib)
        {
          eib.enabled = false;
        }
        m_actualRetainedCreep._SpecificPossessOutChanges();
        // Sets the faction back to the parent that PossessFaction stored.
        m_actualRetainedCreep.SetFaction(m_actualRetainedCreep.GetFaction().GetParent());

        Actor.TriggerEvent(EEvents.DMM_UNPOSSESS);
      }
      Camera.main.GetComponent<CCameraFollow>().UnregisterTarget(m_actualRetainedCreep.transform);
    }
    m_dmCursor.Appear();
    m_mouseAim.Hide();
    m_possessionView.Deactivate();
    m_possessionView.ClearSpells();

    Camera.main.GetComponent<CRTSCamera>().enabled = true;
    // The RTS ball moves to where the follow camera was looking, so the view continues from there.
    Camera.main.GetComponent<CRTSCamera>().GetBall().transform.position = Camera.main.GetComponent<CCameraFollow>().GetLookPosition();
    Camera.main.GetComponent<CCameraFollow>().enabled = false;
    m_cardSystem.Activate();
    // Cleared before the view refresh, so the stack view shows no selected icon.
    m_actualRetainedCreep = null;
    m_isPossessing = false;
    UpdatePossessionStackView();

    // Fires on every call, even for a dead creep or when nothing was possessed.
    Actor.TriggerEvent(EEvents.DMM_FORCE_UNPOSSESS);
  }

  private void AddEnemyToStack(CEnemyActor enemy)
  {
    if (!m_possessionStack.Contains(enemy))
    {
      // When full, evicts the lowest-ranked entry (elite +2, special +1, range 0–3); on a tie the
      // earliest entry goes, because only a strictly lower rank replaces the pick. With ranks
      // [3,1,2,1,2] index 1 is removed, and the newcomer is appended at the end whatever its rank.
      if (m_possessionStack.Count >= 5)
      {
        int cfg = 0, position = 0;
        if (m_possessionStack[0].IsElite())
        {
          cfg = cfg + 2;
        }

        if (m_possessionStack[0].IsSpecialEnemy())
        {
          cfg = cfg + 1;
        }

        for (int i = 1; i < m_possessionStack.Count; i++)
        {
          int j = 0;

          if (m_possessionStack[i].IsElite())
          {
            j += 2;
          }

          if (m_possessionStack[i].IsSpecialEnemy())
          {
            j += 1;
          }

          if (j < cfg)
          {
            cfg = j;
            position = i;
          }
        }

        m_possessionStack.RemoveAt(position);
      }
      m_possessionStack.Add(enemy);
    }
    // The view refreshes even when the enemy was already in the stack.
    UpdatePossessionStackView();
  }

  private void UpdatePossessionStackView()
  {
    // Rebuilds every icon from scratch, because removals shift indices, then reselects the
    // possessed creep at its new index.
    m_possessionStackView.UnselectIcon();
    m_possessionStackView.Deactivate();
    for (int i = 0; i < m_possessionStack.Count; i++)
    {
      m_possessionStackView.ActivateIcon(m_possessionStack[i], i);
    }
    if (m_actualRetainedCreep != null && m_possessionStack.Contains(m_actualRetainedCreep))
    {
      m_possessionStackView.SelectIcon(m_possessionStack.IndexOf(m_actualRetainedCreep));
    }
  }

  private void RemoveEnemyFromStack(CEnemyActor enemy)
  {
    if (m_possessionStack.Contains(enemy))
    {
      // The icon at the old index is cleared before removal; the rebuild then reindexes the
      // remaining icons.
      int index = m_possessionStack.IndexOf(enemy);
      m_possessionStackView.DeactivateIcon(index);
      m_possessionStack.Remove(enemy);
      UpdatePossessionStackView();
    }
  }

  public void UpdatePossessedSkillsShowed(EEvents id, object data)
  {
    if (this.m_possessionView == null) return;

    // data must be the creep's CEnemyInputBrain; the whole list is cleared and rebuilt.
    var eib = (CEnemyInputBrain)data;
    m_possessionView.ClearSpells();
    if (eib.m_primarySkill)
    {
      m_possessionView.AddSpell(eib.m_primarySkill, EPossessionSkills.PRIMARY_SKILL);
    }
    if (eib.m_secondarySkill)
    {
      m_possessionView.AddSpell(eib.m_secondarySkill, EPossessionSkills.SECONDARY_SKILL);
    }
    if (eib.m_skillQ)
    {
      m_possessionView.AddSpell(eib.m_skillQ, EPossessionSkills.TERTIARY_SKILL);
    }
    if (eib.m_skillE)
    {
      m_possessionView.AddSpell(eib.m_skillE, EPossessionSkills.QUATERNARY_SKILL);
    }
    if (eib.m_spaceTool)
    {
      m_possessionView.AddSpell(eib.m_spaceTool, EPossessionSkills.SPACE_TOOL);
    }
    // Commander brains also show an ultra skill, drawn active when UltraUp is true and faded
    // otherwise.
    if (eib is CEnemyCommanderInputBrain&& ((CEnemyCommanderInputBrain)eib).m_ultraTool)
    {
      m_possessionView.AddSpell(((CEnemyCommanderInputBrain)eib).m_ultraTool, EPossessionSkills.ULTRA_SKILL);
      if (((CEnemyCommanderInputBrain)eib).UltraUp)
        m_possessionView.ActivateUltraSpell();
      else
        m_possessionView.FadeUltraSpell();
    }
  }

  public void RemoveSpellFromView(ICooldownTool tool)
  {
    m_possessionView.RemoveSpell(tool);
  }

  public CDMCommanderView GetPossessionView()
  {
    return this.m_possessionView;
  }

  public CDMCursor GetDMCursor()
  {
    return m_dmCursor;
  }

  public bool HasEnemySelected()
  {
    return m_selectedEnemy != null;
  }

  public void SelectEnemy(CEnemyActor p_enemy)
  {

    // Selection is ignored while possessing. Passing null or the already-selected enemy clears the
    // selection, so clicking the same enemy twice toggles it off.
    if (this.IsPossessing())
    {
      return;
    }
    if (p_enemy == null || p_enemy == m_selectedEnemy)
    {
      this.UnselectEnemy();
      return;
    }
    // Bosses, mini-bosses and breeder mini-mes cannot be selected, and nothing can be selected
    // while a commander is alive.
    if (p_enemy.IsMiniBoss() || p_enemy.IsBoss() || p_enemy is CBreederMiniMeActor || m_commanderSystem.HasCommanderAlive())
    {
      return;
    }
    if (this.HasEnemySelected())
    {
      UnselectEnemy();
    }
    m_selectionBottomHud.m_isActive = true;
    m_selectionTopHud.m_isActive = true;
    m_selectionBottomHudLabel.TextCode = "<" + p_enemy.Name;
    // UnselectEnemy removes an aura with the same color and value, so both calls must stay in
    // step.
    p_enemy.m_effectEngine.AddAura(Color.magenta, 5);
    m_selectedEnemy = p_enemy;
  }

  private void UnselectEnemy()
  {
    if (m_selectedEnemy == null)
    {
      return;
    }

    m_selectedEnemy.m_effectEngine.RemoveAura(Color.magenta, 5);
    m_selectedEnemy = null;
    m_selectionBottomHud.m_isActive = false;
    m_selectionTopHud.m_isActive = false;
  }

  private void PlaceFloatingHud()
  {
    // Both HUDs are centred on the enemy horizontally: a rect at x 100 with width 40 gives 120.
    // The top HUD goes at yMin and the bottom HUD at yMax.
    Rect screenRect = CRTSSelector.BoundsToScreenRect(m_selectedEnemy.collider.bounds);
    float center = screenRect.x + screenRect.width / 2f;

    if (m_selectionTopHud)
    {
      m_selectionTopHud.SetCenter(new Vector2(center, screenRect.yMin));
    }

    if (m_selectionBottomHud)
    {
      m_selectionBottomHud.SetCenter(new Vector2(center, screenRect.yMax));
    }
  }

  private void ApplyDMTrait()
  {
    if (CMatchController.GetInstance().IsInMatch())
    {
      m_dmTrait = CGameController.GetInstance().GetDmSeat().DMDeck.Trait;
    }
    // Runs once from Start, on the server only. An unlisted trait changes nothing here, and
    // BUILT_SOLID and STEALTH_TRAPS act through ModifyWithTrait.
    switch (m_dmTrait)
    {
      case EDMTrait.CRYSTAL_MINER:
        this.AddStatus(new CStatusManaRaise(this, 1, true));
        break;
      case EDMTrait.LONG_SLEEVES:
        this.AddStatus(new CStatusHandSizeRaise(this, 1, true));
        break;
      case EDMTrait.QUICK_DRAW:
        // -0.2 shortens draw time and mana gain time by 20 percent.
        m_cardSystem.ChangeDrawTimeByPerc(-0.2f);
        m_cardSystem.ChangeManaGainTimeByPerc(-0.2f);
        break;
      case EDMTrait.SO_COMBAT_MASTER:
        CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_DEATH, (id, source, target, data) =>
        {
          // Only player deaths credited to this DM actor trigger the refill.
          if (source == this)
          {
            CGameEventEngine.GetInstance().TriggerEvent(EGameEvent.DM_REFILL);
          }
        });
        break;
      case EDMTrait.WA_FREE_RIDER:
        // Free Rider halves the possession bounty.
        m_evilSystem.SetPossessionBountyMultiplier(0.5f);
        break;
    }
  }

  public void ModifyWithTrait(GameObject go)
  {
    switch (m_dmTrait)
    {
      case EDMTrait.BUILT_SOLID:
        var hp = go.GetComponent<CGPLife>();
        if (hp)
        {
          // Built Solid halves the object's max life, for example 300 to 150.
          hp.ChangeMaxLife(hp.GetMaxLife() / 2);
        }
        var walls = go.GetComponent<CTreantWallSpawner>();
        if (walls)
        {
          walls.m_lifePercEnchance = 0.5f;
        }
        break;
      case EDMTrait.STEALTH_TRAPS:
        var trap = go.GetComponent<CTrapEffect>();
        if (trap)
        {
          // Stealth traps spend no time on screen and a very long time off it.
          trap.m_onScreenTime = 0;
          trap.m_offScreenTime = 9999999f;
        }
        break;
    }
  }

  public CDMActorEffectEngine DMEffectEngine
  {
    get 
    {
      // Looked up lazily. If the component is missing the field stays null, so the lookup repeats
      // on every access and the notify methods do nothing.
      if (m_dmEffectEngine == null)
      {
        m_dmEffectEngine = GetComponent<CDMActorEffectEngine>();
      }
      return m_dmEffectEngine;
    }
  }

  public void NotifyCardUsed(CDMCard card)
  {
    if (DMEffectEngine)
    {
      DMEffectEngine.CardUsed(card, m_dmCursor.transform.position);
    }
  }

  public void NotifyCardUseFail(CDMCard card)
  {
    if (DMEffectEngine)
    {
      DMEffectEngine.CardUseFail(card, m_dmCursor.transform.position);
    }
  }

  public EDMTrait GetDMTrait()
  {
    return this.m_dmTrait;
  }

  private void PlayerRaise(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
  {
    Actor.TriggerEvent(EEvents.DMM_VO_HEROES_REVIVED);
  }

  private void EliteDeath(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
  {
    Actor.TriggerEvent(EEvents.DMM_VO_ELITE_DOWN);
  }

  private void PlayerRevive(EInteractiveGameEvent id, CActor source, CActor target, params object[] data)
  {
    var tickets = CGameDirector.GetInstance().GetPartySystem().GetActualTickets();
    // Ticket counts 0, 1 and 2 pick a lives-remaining line; any other count plays the hero-killed
    // line.
    if (tickets == 0)
      Actor.TriggerEvent(EEvents.DMM_VO_HEROES_LIVES_0);
    else if (tickets == 1)
      Actor.TriggerEvent(EEvents.DMM_VO_HEROES_LIVES_1);
    else if (tickets == 2)
      Actor.TriggerEvent(EEvents.DMM_VO_HEROES_LIVES_2);
    else
      Actor.TriggerEvent(EEvents.DMM_VO_HERO_KILLED);
  }

  private void TicketCollected(EGameEvent id, params object[] data)
  {
    Actor.TriggerEvent(EEvents.DMM_VO_HEROES_GOT_LIFE);
  }

  private void OnPause(EGameEvent id, object[] data)
  {
    // data[0] is the pause flag. The system cursor shows while paused, and the in-game pointer
    // (mouse aim while possessing, the DM cursor otherwise) is hidden.
    bool pausa = (bool)data[0];
    CMouseCursor.GetInstance().ShowCursor(pausa);
    if (this.IsPossessing())
    {
      if (pausa)
      {
        m_mouseAim.Hide();
      }
      else
      {
        m_mouseAim.Show();
      }
    }
    else
    {
      if (pausa)
      {
        m_dmCursor.Vanish();
      }
      else
      {
        m_dmCursor.Appear();
      }
    }
  }

  public static string GetBossHelp(EDMCommander commander)
  {
    // Maps a commander to its help text code; any other value returns the default prompt.
    if (commander == EDMCommander.MIND_SQUID)
      return "MindSquidBoss";
    if (commander == EDMCommander.MINO_COW)
      return "MinoCowBoss";
    if (commander == EDMCommander.BEHOLDER)
      return "<Beholder";
    if (commander == EDMCommander.TREANT)
      return "<Treant";
    if (commander == EDMCommander.ELDER_DRAGON)
      return "<ElderDragon";
    return "<Select a Boss";
  }
}
