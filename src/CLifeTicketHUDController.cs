/*
 * Shows life tickets as heart widgets and animates only the hearts that change when the count
 * changes. When no lives remain it drives an alert for the downed hero with the highest
 * ReviveTimer, showing that hero's name and a countdown, and it hides the alert again as soon as
 * any life is left. SetLives must be called to move m_lastLifes, which Update reads each frame.
 */
using UnityEngine;

public class CLifeTicketHUDController : CBaseWidgetComponent<CHorizontalOrganizer> {
    public Texture m_fullHeart;
    public Texture m_emptyHeart;
    public CWidget m_LastTicketAlert;

    int m_lastLifes = 0;

    public void SetLives(int p_lifes) {
        string verb;
        int increment;
        int start;
        int end;

        // Equal counts fall into the Hide branch with start equal to end, so no heart is animated.
        // Example: from 2 to 4, Show plays on hearts 2 and 3; from 4 to 1, Hide plays on hearts 3,
        // 2 and 1.
        if (p_lifes > m_lastLifes) {
            verb = "Show";
            increment = 1;
            start = m_lastLifes;
            end = p_lifes;
        } else {
            verb = "Hide";
            increment = -1;
            start = m_lastLifes - 1;
            end = p_lifes - 1;
        }

        for (int i = start; i != end; i += increment) {
            CVariableAnimator.Play(InvertedGetChild(i).gameObject, verb);
        }

        m_lastLifes = p_lifes;

        // RedBeat plays only at zero lives and is stopped on any other count.
        if (p_lifes == 0) {
            CVariableAnimator.Play(gameObject, "RedBeat");
        } else {
            CVariableAnimator.Stop(gameObject, "RedBeat");
        }
    }

    private CWidget InvertedGetChild(int p_index) {
        // Index 0 maps to the last child, so with 5 hearts index 0 is child 4 and the row fills
        // from its end.
        return Widget.GetChild((Widget.ChildsCount - 1) - p_index);
    }
	
	// Update is called once per frame
	void Update () {
        if (m_lastLifes != 0) {
            m_LastTicketAlert.Deactivate();
            return;
        }
        Collider[] players = CGameDirector.GetInstance().GetPartySystem().GetPlayers();
        CHeroActor downedHero = null;

        foreach(Collider player in players) {
            CHeroActor hero = player.GetComponent<CHeroActor>();
            if (!hero) {
                continue;
            }
            if (hero.OnReviveCountdown) {
                // Keeps the hero with the larger ReviveTimer, which is the one with the fewest
                // seconds left in the countdown below.
                if (!downedHero || downedHero.ReviveTimer < hero.ReviveTimer) {
                    downedHero = hero;
                }
            }
        }

        if (downedHero != null) {
            // Shows 12 minus the timer, capped at 10, e.g. timer 3.4 gives floor(8.6) = 8; because
            // of the cap the secondsLeft > 10 branch never returns.
            int secondsLeft = Mathf.Min(Mathf.FloorToInt(CGlobalDesignVariables.K_RESS_TIME - downedHero.ReviveTimer), 10);
            m_LastTicketAlert.SetActivity( downedHero != null && secondsLeft <= 10);
            if (secondsLeft > 10) {
                return;
            }

            IProfile profile = null;
            CGameSeat seat = null;

            // A hero without a seat, or whose seat cannot be found, is labelled as a bot.
            if (CGameDirector.GetInstance().GetSeatsSortedByHero().TryGetValue(downedHero, out seat)) {
                profile = seat.Profile;
            }
            var profileName = profile == null ? "Bot" : "<" + profile.ProfileName();
            m_LastTicketAlert.ExecuteOnTagged<CLabel>("lblDownedName", delegate(CLabel lbl) {
                lbl.TextCode = profileName;
            });
            m_LastTicketAlert.ExecuteOnTagged<CNumericLabel>("lblDownedCounter", delegate(CNumericLabel lbl) {
                // The counter is only rewritten, and ValueChanged only played, when the
                // whole-second value changes, not on every frame.
                if (secondsLeft != lbl.Value) {
                    lbl.SetValue(secondsLeft);
                    CVariableAnimator.Play(lbl.gameObject, "ValueChanged");
                }
            });
        } else {
            m_LastTicketAlert.Deactivate();
        }
    }
}
