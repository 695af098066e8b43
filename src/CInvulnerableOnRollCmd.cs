/*
 * Adds a roll-invulnerability status to the target, permanent or not per the flag, and does so
 * without passing the source.
 */
using UnityEngine;

public class CInvulnerableOnRollCmd : CStatusCmd {
	public CInvulnerableOnRollCmd(CActor source, bool isPermanent) : base(source, isPermanent) {}
	
	public override void Execute(CActor actor) {
		actor.AddStatus(new CInvulnerableOnRollStatus(actor, m_isPermanent));
	}
}
