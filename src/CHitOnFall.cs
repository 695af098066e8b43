/*
 * When the actor's jump finishes, activates the interaction component on m_hitFallArea.
 */
using UnityEngine;

public class CHitOnFall : CActorComponent {

	public GameObject m_hitFallArea;

	private void Awake() {
		Actor.RegisterCallback(EEvents.FINISH_JUMP, ApplyDamage);
	}

	private void ApplyDamage(EEvents id, object data) {
		m_hitFallArea.GetComponent<CActivateInteraction>().Activate(); 
	}
}
