/*
 * Adds a slow status of m_slowPower for m_slowDuration, which can block rolls and can be
 * permanent.
 */
using UnityEngine;

public class CSlowCmd : CStatusCmd {
	
	public float m_slowPower;
	public float m_slowDuration;
	public bool m_rollBlock;
	
	/// <summary>
	/// The status takes duration before power, the reverse of this constructor's order.
	/// </summary>
	public CSlowCmd(CActor source, bool isPermanent, float slowPower, float slowDuration, bool roolBlock) : base(source, isPermanent) {
		m_slowPower = slowPower;
		m_slowDuration = slowDuration;
		m_rollBlock = roolBlock;
	}
	
	public override void Execute(CActor actor)  {
        actor.AddStatus(Source, new CStatusSlow (actor,m_slowDuration, m_slowPower, m_rollBlock, m_isPermanent));
	}
}
