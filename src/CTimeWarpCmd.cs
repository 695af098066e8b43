/*
 * Time-warps the target by adding a time-warp status with a fixed first value of 1 and
 * m_timeWarpForce, then interrupting any roll in progress.
 */
using UnityEngine;

public class CTimeWarpCmd : CBaseCmd {
	
	public float m_timeWarpForce = 1f;
	
	public CTimeWarpCmd(CActor source,float timeWarp) : base(source) {
		m_timeWarpForce = timeWarp;
	}
	
	public override void Execute(CActor actor) {
		actor.AddStatus(Source, new CStatusTimeWarp(actor, 1f, m_timeWarpForce, true));
        CRollTool rollTool = actor.GetComponent<CRollTool>();
        if (rollTool != null)
        {
            rollTool.Interrupt();
        }
	}
}
