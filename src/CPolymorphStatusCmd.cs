/*
 * Polymorphs the target by first slowing it with m_slowPower for m_duration, then adding a
 * polymorph status built from the source's sheep prefab with the armor reduction and the same
 * duration. The source must be a CDMActor or the cast throws.
 */
using UnityEngine;

public class CPolymorphStatusCmd : CStatusCmd {
    public float m_duration;
	public float m_slowPower;
	public float m_armorReduction;
	
	public CPolymorphStatusCmd(CActor source, bool isPermanent, float armorReduction, float slowPower, float duration) : base(source, isPermanent) {
        m_duration = duration;
		m_slowPower = slowPower;
		m_armorReduction = armorReduction;
    }
	
	public override void Execute(CActor actor)  {
		actor.ExternalExecute(new CSlowCmd(Source, m_isPermanent, m_slowPower, m_duration, false));
		actor.AddStatus(Source, new CStatusPolymorph(actor, ((CDMActor)Source).m_sheepPrefab, m_armorReduction, m_duration, m_isPermanent));
	}
	
}
