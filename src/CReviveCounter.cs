/*
 * Shows a revive countdown widget while the parent hero is in revive countdown and the party
 * system allows revives, and hides it otherwise.
 */
using UnityEngine;

public class CReviveCounter : CCriticalComponent {

	private CHeroActor m_actor = null;
	private CNumericLabel m_number = null;
	private CWidget m_widget = null;

	public CReviveCounter() {
	}

	void Start() {
		m_widget = GetComponent<CWidget> ();
		m_widget.Deactivate ();

		// The lookups run inside CallAsync, and Update does nothing until both references are set.
		CallAsync (1f, () => {
			m_actor = gameObject.GetComponentOnParent <CHeroActor> ();
			m_number = GetComponentInChildren<CNumericLabel> ();
		});
	}

	private void Update() {
		if (m_actor != null && m_number != null) {
			if (m_actor.OnReviveCountdown && CGameDirector.GetInstance ().GetPartySystem ().CanRevive) {
				if (!m_widget.IsActive) {
					m_widget.Activate ();
				}
				// Remaining whole seconds, capped at 10; e.g. K_RESS_TIME 15 and a timer of 2.5
				// give floor(12.5) = 12, which is shown as 10.
				int secondsLeft = Mathf.Min (Mathf.FloorToInt (CGlobalDesignVariables.K_RESS_TIME - m_actor.ReviveTimer), 10);
				if (secondsLeft != m_number.Value) {
					m_number.SetValue (secondsLeft);
					if (secondsLeft <= 10) {
						m_number.FadeIn(0.2f);
					}
				}
			} else {
				if (m_widget.IsActive) {
					m_widget.Deactivate ();
				}
			}
		}
	}
}
