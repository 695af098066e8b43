/*
 * Runs a boss fight on the server only. At start it sets the party checkpoint and registers an
 * achievement unlock on NO_LIFE_LEFT. Once a player enters the trigger, Update summons the
 * commander, links its CDMCommanderFrag back to this room, and narrows a cloned enemy balance to
 * that boss's creep types. It then starts the squad spawner. When the commander dies, spawning
 * stops and the room is done. SpawnMonsters and _GoBerserk are invoked by the commander's health
 * thresholds.
 */
using UnityEngine;
using System.Collections.Generic;

public class CDMBossRoom : CCriticalComponent {
	public GameObject m_bossSpawnPoint;
	public GameObject m_spawnPoints;
	public GameObject m_deadSpawnPoint;
	public int m_squadBudget = 40;
	public int m_squadsPerWave = 2;
	public CInsideColliderCheck m_playersCheck;
	/// <summary>
	/// m_bossSpawned flips once the trigger fires, and m_finished flips after the commander dies,
	/// so each stage runs once.
	/// </summary>
	private bool m_bossSpawned = false;
	private bool m_finished = false;
	private CActor m_commander;

	private void Start() {
		if(!CNetwork.IsServer()) {
			return;
		}

		if(m_deadSpawnPoint != null) {
			CGameDirector.GetInstance().GetPartySystem().SetCheckPoint(m_deadSpawnPoint.transform.position);
		} else {
			CGameDirector.GetInstance().GetPartySystem().SetCheckPoint(m_bossSpawnPoint.transform.position);
		}

		CGameEventEngine.GetInstance().RegisterCallback(EGameEvent.NO_LIFE_LEFT, delegate(EGameEvent id, object[] data) {
			CAchievement.GetAchievement(EAchievements.K_WHO_SPILLED_THESE_HEROES_ALL_OVER_MY_FLOOR).Unlock(true);
		});
	}

	private void Update() {
		if(!CNetwork.IsServer()) {
			return;
		}

		if(m_finished) return;
		
		if(m_bossSpawned) {
			// m_commander is assigned in the same pass that sets m_bossSpawned, so it exists here.
			if(m_commander.IsDead()) {
				m_finished = true;
				CDMSquadSpawner squadSpawner = CDMMain.GetDMModule<CDMSquadSpawner>();
				squadSpawner.m_spawning = false;
			}
		} else if(m_playersCheck && m_playersCheck.HasSomeoneInside()) {
			m_bossSpawned = true;
			CDMActor dmActor = CDMMain.GetDMModule<CDMMain>().GetDMActor();
			m_commander = dmActor.SummonCommander(m_bossSpawnPoint.transform.position).GetComponent<CActor>();
			m_commander.GetComponent<CDMCommanderFrag>().SetBossRoom(this);
			System.Type[] creepTypes = GetCreepForBoss((CEnemyActor)m_commander);
			
			// Edits below go to a clone made by Instantiate, which is then installed through
			// SetEnemyBalance.
			CDMEnemyBalance balance = (CDMEnemyBalance)Instantiate(dmActor.m_dmBalance);
			List<int> approvedIndexes = new List<int>();
			for(int i = 0; i < balance.m_enemyInfo.Count; i++) {
				for(int j = 0; j < creepTypes.Length; j++) {
					// Matches by component name, so a boss of CMinocowActor approves every entry
					// whose prefab has a CBerserkerActor component.
					Component c = balance.m_enemyInfo[i].m_prefab.GetComponent(creepTypes[j].ToString());
					if(c != null) {
						approvedIndexes.Add(i);
						// Stops at the first matching type, so an index is added at most once.
						break;
					}
				}
			}
			
			for(int i = 0; i < balance.m_enemyInfo.Count; i++) {
				if(approvedIndexes.Contains(i)) {
					balance.m_enemyInfo[i].m_globalSpawnMax = 50;
				} else {
					balance.m_enemyInfo[i].m_spawnCost = 999;
					balance.m_enemyInfo[i].m_spawnWeight = 0f;
					balance.m_enemyInfo[i].m_globalSpawnMax = 0;
				}
			}
			
			CDMMain.GetDMModule<CDMMain>().SetEnemyBalance(balance);
			
			CDMSquadSpawner squadSpawner = CDMMain.GetDMModule<CDMSquadSpawner>();
			squadSpawner.SetSpawnPoints(m_spawnPoints);
			squadSpawner.m_spawning = true;
			squadSpawner.m_squadSpawnTime = 2f;
			squadSpawner.m_specialChance = 0f;
			// Min and max are equal, so every squad gets exactly m_squadBudget slots (40 by
			// default).
			squadSpawner.m_squadSlotsMin = squadSpawner.m_squadSlotsMax = m_squadBudget;
			// With the default 2 squads per wave, up to 4 squads may exist at once.
			squadSpawner.m_maxSquads = m_squadsPerWave * 2;
		}
	}
	
	public void SpawnMonsters() {
		// A treant spawns saws sized by the squad budget instead of using spawn tickets.
		if(m_commander is CTreantActor) {
			((CTreantActor) m_commander).SpawnSaws(m_squadBudget);
		} else {
			CDMSquadSpawner squadSpawner = CDMMain.GetDMModule<CDMSquadSpawner>();
			squadSpawner.ChangeSpawnTickets(m_squadsPerWave);
		}
	}

	/// <summary>
	/// Picks the sibling IRoomBerserk component that matches the commander's type. An elephant maps
	/// to the hippo room. BOSS_BERSERK fires only if such a component is found.
	/// </summary>
	public void _GoBerserk() {
		if(!CNetwork.IsServer()) return;
		
		IRoomBerserk component = null;
		if(m_commander is CMindFlayerActor) {
			component = this.GetComponent<CDMMindFlayerBossRoom>();
		} else if(m_commander is CMinocowActor) {
			component = this.GetComponent<CDMMinocowBossRoom>();
		} else if(m_commander is CBeholderActor) {
			component = this.GetComponent<CDMBeholderBossRoom>();
		} else if(m_commander is CTreantActor) {
			component = this.GetComponent<CDMTreantBossRoom>();
		} else if(m_commander is CElephantActor) {
			component = this.GetComponent<CDMHippoBossRoom>();
		} else if(m_commander is CDragonBossActor) {
			component = this.GetComponent<CDMDragonBossRoom>();
		}
		
		if(component != null) {
			component.GoBerserk(m_commander);
			CGameEventEngine.StaticTriggerEvent(EGameEvent.BOSS_BERSERK);
		}
	}
	
	/// <summary>
	/// Returns one type for a known boss and an empty array otherwise. With an empty array, Update
	/// approves no entry and disables every creep.
	/// </summary>
	public System.Type[] GetCreepForBoss(CEnemyActor boss) {
		List<System.Type> creepTypes = new List<System.Type>();
		if(boss is CMindFlayerActor) {
			creepTypes.Add(typeof(CRangedEnemyActor));
		} else if(boss is CMinocowActor) {
			creepTypes.Add(typeof(CBerserkerActor));
		} else if(boss is CBeholderActor) {
			creepTypes.Add(typeof(CBeholderRangedCreepActor));
		} else if(boss is CTreantActor) {
			creepTypes.Add(typeof(CThugEnemyActor));
		} else if(boss is CElephantActor) {
			creepTypes.Add(typeof(CGrumbtAtrozActor));
		} else if(boss is CDragonBossActor) {
			creepTypes.Add(typeof(CRangedEnemyActor));
		}
		return creepTypes.ToArray();
	}
}
