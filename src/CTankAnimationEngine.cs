/*
 * Animates an armoured tank enemy with two sets of clips, shielded and unshielded, and the
 * m_shielded flag chooses between them. The walk, attack, death and status-exit handlers read the
 * flag when they run. UpdateShield, which is called from outside, and OnShieldBreaked change the
 * flag, and they swap the idle clip and, if m_walking is set, the walk clip right away. The hit
 * handlers are filtered by shield state: shield and back hits animate only while shielded, and
 * plain light and heavy hits animate only once the shield is gone. Attack clips are not swapped on
 * a change, so OnStopAttack stops whichever attack clip matches the flag at stop time.
 */
using UnityEngine;

public class CTankAnimationEngine : CNetworkedAnimationEngine
{
    /// <summary>
    /// Holds whether the last movement event was a start. UpdateShield, OnShieldBreaked and
    /// StatusExit read it to decide whether a walk clip should be running after they act.
    /// </summary>
    bool m_walking;
    /// <summary>
    /// Public and true by default. Its value when OnStart runs decides the starting idle clip, and
    /// every later handler reads it to choose a clip set.
    /// </summary>
    public bool m_shielded = true;

    public CTankAnimationEngine()
        : base()
    {
    }

    protected override void OnStart()
    {
        Actor.RegisterCallback(EEvents.ON_START_MOVING, new DActorSystemEvent(OnStartWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_STOP_MOVING, new DActorSystemEvent(OnStopWalkingCallback));
        Actor.RegisterCallback(EEvents.ON_START_ATTACKING, new DActorSystemEvent(OnStartAttack));
        Actor.RegisterCallback(EEvents.ON_END_ATTACK, new DActorSystemEvent(OnStopAttack));
        Actor.RegisterCallback(EEvents.ON_ZERO_LIFE, new DActorSystemEvent(OnDeath));
        Actor.RegisterCallback(EEvents.ON_SHIELD_BREAKED, new DActorSystemEvent(OnShieldBreaked));

		Actor.RegisterCallback(EEvents.IMP_TANK_WEAPON_DRAW, new DActorSystemEvent(OnWeaponDraw));
		Actor.RegisterCallback(EEvents.IMP_TANK_CHARGE_BEGIN, new DActorSystemEvent(OnCharge));
		Actor.RegisterCallback(EEvents.IMP_TANK_CHARGE_INTERRUPT, new DActorSystemEvent(OnChargeInterrupt));
		Actor.RegisterCallback(EEvents.ON_SHIELD_HIT, new DActorSystemEvent(OnShieldHit));
		Actor.RegisterCallback(EEvents.ON_LIGHT_HIT, new DActorSystemEvent(OnLightHit));
		Actor.RegisterCallback(EEvents.ON_SHIELD_BACK_LIGHT_HIT, new DActorSystemEvent(OnBackLightHit));
		Actor.RegisterCallback(EEvents.ON_SHIELD_BACK_HEAVY_HIT, new DActorSystemEvent(OnBackHeavyHit));
		Actor.RegisterCallback(EEvents.ON_HEAVY_HIT, new DActorSystemEvent(OnHeavyHit));

        Actor.RegisterCallback(EEvents.ROGUE_BACKSTAB_HIT, new DActorSystemEvent(BackstabHit));
        Actor.RegisterCallback(EEvents.ON_STATUS_ENTER, new DActorSystemEvent(StatusEnter));
        Actor.RegisterCallback(EEvents.ON_STATUS_EXIT, new DActorSystemEvent(StatusExit));
        Actor.RegisterCallback(EEvents.ENEMY_SUMMON, new DActorSystemEvent(Summon));
        Actor.RegisterCallback(EEvents.RIDING_IN, new DActorSystemEvent(RideIn));
        Actor.RegisterCallback(EEvents.RIDING_OUT, new DActorSystemEvent(RideOut));

        // The starting idle follows the flag as it stands at OnStart, so setting m_shielded false
        // beforehand makes the tank start unshielded.
        if (m_shielded)
        {
            GetAnimation("shieldIdle").Play();
        }
        else
        {
            GetAnimation("noShieldIdle").Play();
        }
    }

    public void UpdateShield(bool shielded)
    {
        // Does nothing when the state is unchanged, so repeated calls with the same value never
        // restart clips. On a change, both clips of the old set are stopped before the new idle
        // plays, so only one set stays active.
        if (m_shielded != shielded)
        {
            m_shielded = shielded;
            if (m_shielded)
            {
                GetAnimation("noShieldWalk").Stop();
                GetAnimation("noShieldIdle").Stop();
                GetAnimation("shieldIdle").Play();
                if (m_walking)
                    GetAnimation("shieldWalk").Play();
            }
            else
            {
                GetAnimation("shieldWalk").Stop();
                GetAnimation("shieldIdle").Stop();
                GetAnimation("noShieldIdle").Play();
                if (m_walking)
                    GetAnimation("noShieldWalk").Play();
            }
        }
    }

    private void OnStartWalkingCallback(EEvents id, object data)
    {
        m_walking = true;
        // Walk start and stop use the same m_shielded state to end the same clip; a shield change
        // in between moves the walk onto the other clip set.
        if (m_shielded)
            GetAnimation("shieldWalk").Play();
        else
            GetAnimation("noShieldWalk").Play();
    }

    private void OnStopWalkingCallback(EEvents id, object data)
    {
        m_walking = false;
        if (m_shielded)
            GetAnimation("shieldWalk").Stop();
        else
            GetAnimation("noShieldWalk").Stop();
    }

    private void OnStartAttack(EEvents id, object data)
    {
        if (m_shielded)
            GetAnimation("shieldAttack").Play();
        else
            GetAnimation("noShieldAttack").Play();
    }

    private void OnStopAttack(EEvents id, object data)
    {
        if (m_shielded)
            GetAnimation("shieldAttack").Stop();
        else
            GetAnimation("noShieldAttack").Stop();
    }

    /// <summary>
    /// Plays the break, swaps idles (and the walk while walking), and then clears the flag so later
    /// handlers use the no-shield clips.
    /// </summary>
    private void OnShieldBreaked(EEvents id, object data)
    {
        GetAnimation("shieldBreak").Play();
        // Unlike UpdateShield, this does not check the current flag, so a break while already
        // unshielded still plays shieldBreak and restarts noShieldIdle.
        GetAnimation("shieldIdle").Stop();
        GetAnimation("noShieldIdle").Play();
        if (m_walking)
        {
            GetAnimation("shieldWalk").Stop();
            GetAnimation("noShieldWalk").Play();
        }
        m_shielded = false;
    }

    private void OnWeaponDraw(EEvents id, object data)
    {
        GetAnimation("weaponDraw").Play();
    }

    private void StopSomeAnimations()
    {
        GetAnimation("shieldAttack").Stop();
        GetAnimation("shieldWalk").Stop();
    }

    private void OnDeath(EEvents id, object data)
    {
        // Death picks its clip from the flag at the moment of death, and no other clip is stopped
        // here.
        if (m_shielded)
            GetAnimation("shieldDeath").Play();
        else
            GetAnimation("noShieldDeath").Play();
    }

	private void OnCharge(EEvents id, object data)
    {
        // The charge always uses the shielded clip, whatever m_shielded is. The interrupt stops
        // that same clip.
        GetAnimation("shieldCharge").Play();
    }

	private void OnChargeInterrupt(EEvents id, object data)
    {
        GetAnimation("shieldCharge").Stop();
    }

	private void OnShieldHit(EEvents id, object data)
    {
        // Shield hits animate only while shielded. Once the shield is gone, this event plays
        // nothing.
        if (m_shielded)
            GetAnimation("shieldLightHit").Play();
    }

	private void OnLightHit(EEvents id, object data)
	{
		// Front light and heavy hits play their no-shield clips only when unshielded, and while
		// shielded they start no clip.
		if (!m_shielded)
			GetAnimation("noShieldLightHit").Play();
	}

	private void OnHeavyHit(EEvents id, object data)
	{
		if (!m_shielded)
			GetAnimation("noShieldHeavyHit").Play();
	}

    private void OnBackLightHit(EEvents id, object data)
    {
        if (m_shielded)
            GetAnimation("shieldBackLightHit").Play();
    }

	private void OnBackHeavyHit(EEvents id, object data)
	{
        // A heavy hit from behind plays shieldHeavyHit while shielded, because there is no
        // separate back-heavy clip. When unshielded it plays nothing.
        if (m_shielded)
			GetAnimation("shieldHeavyHit").Play();
	}

    private void BackstabHit(EEvents id, object data)
    {
        GetAnimation("backstabHit").Play();
    }

    private void RideIn(EEvents id, object data)
    {
        // A CCupActor selects the cup pose, and RideOut tests the same types so that it stops the
        // clip started here.
        if (data is CCupActor)
            GetAnimation("inCupIdle").Play();
        else if (data is CDinoVehicle)
            GetAnimation("dinoRideIdle").Play();
    }

    private void RideOut(EEvents id, object data)
    {
        if (data is CCupActor)
            GetAnimation("inCupIdle").Stop();
        else if (data is CDinoVehicle)
            GetAnimation("dinoRideIdle").Stop();
    }

    private void StatusEnter(EEvents id, object data)
    {
        // Non-stun data, or null, becomes null through the as-cast and leaves the animations
        // untouched.
        CStunnedStatus status = data as CStunnedStatus;
        if (status != null)
        {
            if (status.m_stunType == EDamageType.ICE)
                GetAnimation("frozen").Play();
            else
                GetAnimation("stunIdle").Play();
        }
    }

    private void StatusExit(EEvents id, object data)
    {
        CStunnedStatus status = data as CStunnedStatus;
        if (status != null)
        {
            if (status.m_stunType == EDamageType.ICE)
                GetAnimation("frozen").Stop();
            else
                GetAnimation("stunIdle").Stop();
            // This runs after either kind of stun ends. It restarts the walk clip of the current
            // shield set, so if the shield changed during the stun, walking resumes with the
            // matching clips.
            if (m_walking)
            {
                if (m_shielded)
                    GetAnimation("shieldWalk").Play();
                else
                    GetAnimation("noShieldWalk").Play();
            }
        }
    }

    private void Summon(EEvents id, object data)
    {
        GetAnimation("summon").Play();
    }
}
