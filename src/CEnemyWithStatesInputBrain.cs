/*
 * Lets a subclass swap the whole set of input tools. ChangeState copies all six tool slots from a
 * stored state, null entries included, and raises CHANGE_SKILLS_SET with this brain as data.
 */
using System.Collections.Generic;
using UnityEngine;

public class CEnemyWithStatesInputBrain : CEnemyCommanderInputBrain {
	
	public List<SEnemyInputBrainState> m_states;	
	public void ChangeState(SEnemyInputBrainState state) {
		m_primarySkill = state.m_primarySkill;
		m_secondarySkill = state.m_secondarySkill;
		m_skillE = state.m_skillE;
		m_skillQ = state.m_skillQ;
		m_spaceTool = state.m_spaceTool;
		m_ultraTool = state.m_ultraTool;
		Actor.TriggerEvent(EEvents.CHANGE_SKILLS_SET, this);
	}
}
