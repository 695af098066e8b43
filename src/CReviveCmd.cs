/*
 * Revives the target with m_life only if it is dead; the two-argument form marks it as not raised.
 */
using UnityEngine;

public class CReviveCmd : CBaseCmd {
	public int m_life;
    public bool m_raised;
	
	public CReviveCmd(CActor source, int life) : base(source) {
		m_life = life;
        m_raised = false;
	}
	
	public CReviveCmd(CActor source, int life, bool raised) : base(source) {
		m_life = life;
        m_raised = raised;
	}
	
	public override void Execute(CActor actor) {
		if (actor.IsDead()) {
			actor.Revive(m_life, m_raised);
		}
	}
}
