/*
 * Drives PvE boss milestones from health thresholds. It extends the threshold data with item
 * drops, special beholders and saw counts. It checks every frame without any network ownership
 * test. Each crossed threshold fires once and is removed, and its actions go straight to the actor
 * cast to CBossActor.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class CPVECommanderLifeThresholdInfo : CDMCommanderLifeThresholdInfo {
	/// <summary>
	/// Counts for item drops, special beholders and saw groups; zero disables each one.
	/// </summary>
	public int m_dropItensCount;
	public int m_specialBeholders;
	public int m_sawSpawn;
}
public class CPvEBossThreshold : CActorComponent {
	public List<CPVECommanderLifeThresholdInfo> m_healthThresholds;
	private bool m_goneBerserk = false;
	private CGPLife m_life;
	
	private void Start() {
		m_life = this.GetComponent<CGPLife>();
	}

	private void Update() {
		CheckThresholds();
	}
	
	private void CheckThresholds() {
		// The backwards loop tolerates RemoveAt; several thresholds crossed at once all fire.
		for(int i = m_healthThresholds.Count - 1; i >= 0; i--) {
			if(m_life.GetLifePercent() < m_healthThresholds[i].m_healthThreshold) {
				Milestone(m_healthThresholds[i]);
				m_healthThresholds.RemoveAt(i);
			}
		}
	}
	
	private void Milestone(CPVECommanderLifeThresholdInfo info) {
		if(info.m_spawnMonsters) {
			((CBossActor)Actor).SpawnMonsters();
		}
		
		// Berserk happens at most once per boss.
		if(!m_goneBerserk && info.m_goBerserk) {
			m_goneBerserk = true;
			((CBossActor)Actor).GoBerserk();
		}
		
		if(info.m_ultra) {
			((CBossActor)Actor).ActivateUltra();
		}
		
		if(info.m_dropItensCount > 0) {
			((CBossActor)Actor).DropItens(info.m_dropItensCount);
		}
		
		// These two extras apply only when the actor is of the matching boss type.
		if(Actor is CBeholderActor && info.m_specialBeholders > 0) {
			((CBeholderActor)Actor).SpawnSpecialBeholders(info.m_specialBeholders);
		}

		// Each unit means seven saws, so m_sawSpawn 2 spawns 14.
		if(Actor is CTreantActor && info.m_sawSpawn > 0) {
			((CTreantActor)Actor).SpawnSaws(info.m_sawSpawn * 7);
		}
	}
	
	public bool IsBerserk() {
		return m_goneBerserk;
	}
}
