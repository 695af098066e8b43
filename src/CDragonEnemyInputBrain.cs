/*
 * Switches skill sets with flight: state 0 on start and on HIPPO_FLY_END, state 2 when flight
 * starts with CElephantUltraFlyTool, and state 1 otherwise, so m_states needs at least three
 * entries.
 */
using UnityEngine;

public class CDragonEnemyInputBrain : CEnemyWithStatesInputBrain {	
	protected override void Start() {
		base.Start();
		ChangeState(m_states[0]);
		Actor.RegisterCallback(EEvents.HIPPO_FLY_BEGIN, (id, data) => {
			if(data is CElephantUltraFlyTool) {
				ChangeState(m_states[2]);
			} else {
				ChangeState(m_states[1]);
			}
		});
		
		Actor.RegisterCallback(EEvents.HIPPO_FLY_END, (id, data) => {
			ChangeState(m_states[0]);
		});
	}
}
