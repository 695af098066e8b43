/*
 * Turret-mode laser. OnUse locks movement and combat rules, then schedules m_maxLasers shots
 * through the base deploy, one every m_laserInterval, while Update turns toward the mouse. The
 * last shot also unlocks the rules and exits turret mode.
 */
using UnityEngine;

using ActorMouseHelper;

public class CLaserModeTool : CRangedAttack2
{
	public float m_laserInterval = .5f;
	public int m_maxLasers = 7;

	private IRulesSemaphore m_turretModeSem;
	private bool m_onTurretMode;


	protected override void Awake()
	{
		base.Awake();
		m_endDelay = m_maxLasers * m_laserInterval;
		m_turretModeSem = Actor.GetSemaphore(new ERules[] { ERules.WALK, ERules.ATTACK, ERules.GRAB, ERules.RIDE, ERules.ROLL, ERules.CAST });
	}

	public bool IsOnTurretMode
	{
		get
		{
			return m_onTurretMode;
		}
	}

	override protected void OnDeploy()
	{
		// Empty because the shots come from the timed callbacks set up in OnUse.
		return;
	}

	override protected void OnUse()
	{
		base.OnUse();

		m_turretModeSem.LockIfFree();

		Actor.StopMoving();
		Actor.TriggerEvent(EEvents.ENTER_TURRET_MODE, this);
		m_endDelay = m_maxLasers * m_laserInterval;
		m_onTurretMode = true;
		// With 7 lasers at a 0.5 interval, i runs from 0.5 to 6.5, giving shots at 0.25 through
		// 3.25 seconds. Only i = 6.5 takes the final branch.
		for (float i = .5f; i <= m_maxLasers; i++)
		{
			if (i < m_maxLasers - 1)
				CallAsync(m_laserInterval * i, () => base.OnDeploy());
			else
				CallAsync(m_laserInterval * i, () =>
				{
					base.OnDeploy();
					m_turretModeSem.UnlockIfNotFree();
					m_onTurretMode = false;
					Actor.TriggerEvent(EEvents.EXIT_TURRET_MODE, this);
				});
		}
	}

	private void Update()
	{
		if (m_onTurretMode)
			Actor.InstantTurnToMouse();
	}
}
