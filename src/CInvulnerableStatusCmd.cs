/*
 * Adds an invincibility status for m_duration, or a permanent one per the flag, attributed to the
 * source.
 */
using UnityEngine;

public class CInvulnerableStatusCmd : CStatusCmd {
	public float m_duration;
	
	public CInvulnerableStatusCmd(CActor source, float duration, bool isPermanent) : base(source, isPermanent) {
		m_duration = duration;
	}
	
	public override void Execute(CActor actor)  {
		actor.AddStatus(Source, new CStatusInvincible(actor, m_duration, m_isPermanent));
	}
}
