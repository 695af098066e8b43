/*
 * Interactive panel that fades in a child tooltip frame when a hero interacts and freezes that
 * hero's casting while it is open. It closes when the same hero presses the super-skill button.
 * Interaction is refused while the panel is active. StartFadeOut fades the frame and schedules
 * Dismiss, which reopens interaction and unfreezes the hero.
 */
using UnityEngine;

public class CPanel : CInteractiveActor {
    public float m_fadeInTime;
    public float m_fadeOutTime;

    private CHeroActor m_whoOpened;
    private bool m_isActive;
    private CRelativeFrame m_tooltip;

    protected override void Awake() {
        // On a non-owner instance, each child NetworkView gets a freshly allocated view ID before
        // the base setup runs.
        if (!CNetwork.IsMine(this)) {
            foreach (NetworkView nv in GetComponentsInChildren<NetworkView>()) {
                nv.viewID = Network.AllocateViewID();
            }
        }

        base.Awake();
        m_tooltip = GetComponentInChildren<CRelativeFrame>();
        // A near-instant fade makes the tooltip start hidden.
        m_tooltip.FadeOut(0.001f);
    }

    void Update() {
        if (!m_isActive || !m_tooltip) {
            return;
        }

        if (m_whoOpened != null && m_whoOpened.GetComponent<CHeroInputBrain>().GetGameplayJoystick().SuperSkillButtonDown()) {
            StartFadeOut();
        }
    }

    protected override bool CanInteract(CActor ha) {
        return !m_isActive;
    }

    public override void OnInteractCommandReceived(CInteractCmd cmd) {
        m_isActive = true;
        m_tooltip.FadeIn(m_fadeInTime);
        m_whoOpened = (CHeroActor)cmd.Source;
        m_whoOpened.FreezeCast();
    }

    private void StartFadeOut() {
        // Further button presses during a fade do not schedule Dismiss again.
        if (IsInvoking("Dismiss")) {
            return;
        }
        m_tooltip.FadeOut(m_fadeOutTime);
        // Dismiss runs after 1.5 times the fade, e.g. 0.6 s for a 0.4 s fade, so the frame has
        // fully faded first.
        Invoke("Dismiss", m_fadeOutTime * 1.5f);
    }

    private void Dismiss() {
        m_isActive = false;
        m_whoOpened.UnfreezeCast();
        m_whoOpened = null;
    }
}
