/*
 * Adds a life-over-time status to the target with the per-second amount, m_duration and the
 * permanence flag, attributed to the source.
 */
using UnityEngine;

public class CHealOverTimeCmd : CBaseCmd {
	public int m_healPerSeconds;
	public float m_duration;
	public bool m_isPermanent;
	
	public CHealOverTimeCmd(CActor source, int healPerSeconds, float duration, bool permanent) : base(source) {
		m_duration = duration;
		m_isPermanent = permanent;
		m_healPerSeconds = healPerSeconds;
	}
	
	public override void Execute(CActor actor)  {
		actor.AddStatus(Source, new CStatusChangeLifeOverTime(actor, m_duration, m_healPerSeconds, m_isPermanent));
	}

}
