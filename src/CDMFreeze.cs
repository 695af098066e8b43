/*
 * A freeze ability that records when each target was frozen and unlocks an achievement if a
 * recorded target dies within 2 seconds of it. The constructor registers the death listener on the
 * global game event engine, and Deploy adds a record for each frozen actor.
 */
using UnityEngine;
using System.Collections.Generic;

public class CDMFreeze : IPossessionAbilityState {
	List<CTuple<CActor, float>> m_targetedActors = new List<CTuple<CActor, float>>();
	public CDMFreeze() {
		CGameEventEngine.GetInstance().RegisterCallback(EInteractiveGameEvent.PLAYER_DEATH, (id, source, target, data) => {
			// Walking backward lets RemoveAt drop every record of the dead target without skipping
			// entries.
			for (int i = m_targetedActors.Count - 1; i >= 0; i--) {
				if (m_targetedActors[i].First == target) {
					if(Time.time - m_targetedActors[i].Second < 2) {
						CAchievement.GetAchievement(EAchievements.K_FROZEN_FOOL).Unlock(true);
					}
					m_targetedActors.RemoveAt(i);
				}
			}
		});
	}
	
	public void Deploy(CActor actor) {
		// This is the list of hostile actors within 15 units; each is frozen for
		// 2.
		IList<CActor> targets = actor.GetFaction().GetAllIHitInRange(actor.transform.position, 15);
		foreach (var hit in targets) {
			hit.ExternalExecute(new CDMFreezeCmd(actor, 2));
			m_targetedActors.Add(new CTuple<CActor, float>(hit, Time.time));
		}
	}

	public string GetName() {
		return "PA_FREEZE";
	}
}
