/*
 * Picks the commander prefab for the configured boss, taking it from the dungeon-master deck
 * during a match. Summon spawns it on the server, enables its brain, loads its skills into the
 * possession view, and switches the main camera from RTS control to following it. Update watches
 * for its death, clears all monsters and schedules the victory sequence. Unsummon tears the view
 * down and reactivates the evil system.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CCommanderPair {
	/// <summary>
	/// Maps one commander enum value to the prefab spawned for it.
	/// </summary>
	public EDMCommander m_commander;
	public GameObject m_prefab;
}

public class CDMCommanderSystem : CActorComponent {
	public EDMCommander m_commander;
	public CCommanderPair[] m_commanders;
	private GameObject m_commanderPrefab;
	private CActor m_commanderActor;
	private CDMCommanderView m_view;
	private bool m_end;
	
	public void Awake() {
		if(CMatchController.GetInstance().IsInMatch()) {
			m_commander = CGameController.GetInstance().GetDmSeat().DMDeck.Boss;
		}

		// The first pair with a matching enum and a non-null prefab wins; no match leaves
		// m_commanderPrefab null.
		foreach(CCommanderPair pair in m_commanders) {
			if(pair.m_commander == m_commander && pair.m_prefab != null) {
				m_commanderPrefab = pair.m_prefab;
				break;
			}
		}
	}
	
	private void Update() {
		if(!CNetwork.IsServer()) {
			return;
		}
		
		// m_end keeps the kill and coroutine from repeating on later frames.
		if(!m_end && m_commanderActor != null && m_commanderActor.IsDead()) {
			CGameplayUtilities.KillAllMonsters(false);
			StartCoroutine(WaitAndReset());
			m_end = true;
		}
	}
	
	/// <summary>
	/// The victory text appears 3 s after death, and the next block loads about 19 s after death.
	/// </summary>
	private IEnumerator WaitAndReset() {
		yield return new WaitForSeconds(3f);
		CGameDirector.GetInstance().AnnouceText("VICTORY_PLAYER", 1f, 3.5f, 1f);
		yield return new WaitForSeconds(16f);
		CGameDirector.GetInstance().GotoNextBlock();
	}

	public GameObject Summon(CDMActor actor, Vector3 position) {
		if(!CNetwork.IsServer()) return null;

		// Only one living commander is allowed; a second call returns null.
		if(HasCommanderAlive()) return null;

		GameObject commanderObj = (GameObject)(CNetwork.Instantiate(m_commanderPrefab, position, Quaternion.identity));
		m_commanderActor = commanderObj.GetComponent<CActor>();

		// Minibosses get their possession-specific changes and the DM creep modifiers.
		CMiniBossActor miniboss = m_commanderActor as CMiniBossActor;
		if(miniboss != null) {
			miniboss._SpecificPossessChanges();
			CDMMain.GetDMModule<CDMMain>().ModifyCreep(miniboss);
		}

		CEnemyCommanderInputBrain brain = m_commanderActor.GetComponent<CEnemyCommanderInputBrain>();
		brain.enabled = true;

		m_view = actor.GetPossessionView();
		// Only skill slots the brain actually has are added to the view.
		if(brain.m_primarySkill) {
			m_view.AddSpell(brain.m_primarySkill, EPossessionSkills.PRIMARY_SKILL);
		}
		if(brain.m_secondarySkill) {
			m_view.AddSpell(brain.m_secondarySkill, EPossessionSkills.SECONDARY_SKILL);
		}
		if(brain.m_skillQ) {
			m_view.AddSpell(brain.m_skillQ, EPossessionSkills.TERTIARY_SKILL);
		}
		if(brain.m_skillE) {
			m_view.AddSpell(brain.m_skillE, EPossessionSkills.QUATERNARY_SKILL);
		}
		if(brain.m_spaceTool) {
			m_view.AddSpell(brain.m_spaceTool, EPossessionSkills.SPACE_TOOL);
		}
		if(brain.m_ultraTool) {
			m_view.AddSpell(brain.m_ultraTool, EPossessionSkills.ULTRA_SKILL);
		}
		m_view.FadeUltraSpell();
		m_view.Activate();

		// Disables RTS camera control and makes the follow camera track the commander.
		CCameraFollow follow = Camera.main.GetComponent<CCameraFollow>();
		Camera.main.GetComponent<CRTSCamera>().enabled = false;
		follow.enabled = true;
		follow.RegisterTarget(m_commanderActor.transform);

		brain.SetDMActor(actor);

		return m_commanderActor.gameObject;
	}

	/// <summary>
	/// Relies on Summon having set m_view.
	/// </summary>
	public void Unsummon() {
		if(!CNetwork.IsServer()) {
			return;
		}

		m_view.Deactivate();
		m_view.ClearSpells();
		((CDMActor)Actor).ActivateEvilSystem();
	}
	
	public bool HasCommanderAlive() {
		// False when no commander was summoned, it was destroyed, or it is dead.
		return m_commanderActor && !m_commanderActor.IsDead();
	}
}
