using UnityEngine;

public class CStatusPolymorph : CTimeBasedStatus
{
	GameObject m_go;
	GameObject m_prefab;
	float m_armorReduction;
	IRulesSemaphore m_sem;
	
    public CStatusPolymorph(CActor actor, GameObject transformTo, float armorReduction, float dueTime, bool isPermanent) : base(actor, dueTime, isPermanent, true)
    {
		m_prefab = transformTo;
		m_armorReduction = armorReduction;
		m_sem = actor.GetSemaphore(ERules.ATTACK, ERules.CAST, ERules.GRAB, ERules.INTERACT, ERules.ROLL);
    }

    public override void OnEnterFocus()
    {
		CGPCanGrab grab = m_actor.GetComponent<CGPCanGrab>();
		// Releases any grabbed object first, since grabbing stays locked while transformed.
		if (grab && grab.IsGrabing())
			grab.Release();
				
		m_go = (GameObject)CNetwork.Instantiate(m_prefab, m_actor.transform.position, Quaternion.identity);
		m_go.GetComponent<CSetParentComponent>().SetParentAndZeroPositionRotation(m_actor.gameObject);
		// The animation engine of the spawned model reads the actor's motor, so it follows the
		// actor's movement.
		m_go.GetComponent<CPolySheepAnimationEngine>().SetMotorEngine(m_actor.GetComponent<CBaseMotorEngine>());
		
		m_actor.TriggerEvent(EEvents.INTERRUPT_ALL);
		
		m_actor.GetComponent<CHeroEffectEngine>().VanishMesh(false);
		
		m_actor.ExternalExecute(new CChangeArmorCmd(m_actor, -m_armorReduction));

		m_sem.Lock();
    }
    public override void OnExitFocus()
    {
		if (m_go)
			CNetwork.Destroy(m_go);
		
		m_actor.GetComponent<CBaseEffectEngine>().ReapearMesh(false);
		
		m_actor.ExternalExecute(new CChangeArmorCmd(m_actor, m_armorReduction));

		m_sem.Unlock();
    }
}
