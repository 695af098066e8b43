/*
 * Fires boss-fight milestones as the commander loses health, on the machine that owns it. Each
 * frame it compares the life percent against the remaining thresholds. Each crossed threshold runs
 * once and is removed, then calls into the boss room given by SetBossRoom, which must be set
 * before a spawn or berserk threshold is crossed.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class CDMCommanderLifeThresholdInfo {
	public float m_healthThreshold;
	public bool m_goBerserk;
	public bool m_spawnMonsters;
	public bool m_ultra;
}

public class CDMCommanderFrag : CActorComponent {
	public List<CDMCommanderLifeThresholdInfo> m_healthThresholds;
	private bool m_goneBerserk = false;
	private CGPLife m_life;
	private CDMBossRoom m_bossRoom;

	private void Start() {
		m_life = this.GetComponent<CGPLife>();
	}

	private void Update() {
		if(CNetwork.IsMine(gameObject)) {
			CheckThresholds();
		}
	}

	private void CheckThresholds() {
		// Walking backwards lets RemoveAt run without skipping entries. Several thresholds crossed
		// in one frame all fire, the last-listed first.
		for(int i = m_healthThresholds.Count - 1; i >= 0; i--) {
			if(m_life.GetLifePercent() < m_healthThresholds[i].m_healthThreshold) {
				Milestone(m_healthThresholds[i]);
				m_healthThresholds.RemoveAt(i);
			}
		}
	}

	private void Milestone(CDMCommanderLifeThresholdInfo info) {
		if(info.m_spawnMonsters) {
			m_bossRoom.SpawnMonsters();
		}

		// Berserk triggers at most once, even if later thresholds also request it.
		if(!m_goneBerserk && info.m_goBerserk) {
			m_goneBerserk = true;
			m_bossRoom._GoBerserk();
		}

		if(info.m_ultra) {
			GetComponent<CEnemyCommanderInputBrain>().ActivateUltra();
		}
	}

	public void SetBossRoom(CDMBossRoom bossRoom) {
		m_bossRoom = bossRoom;
	}

	public CDMBossRoom GetBossRoom() {
		return m_bossRoom;
	}

	public bool IsBerserk() {
		return m_goneBerserk;
	}
}
