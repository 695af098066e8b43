/*
 * Holds the shared attack state: the attack state, the rate, the critical chance and roll, and the
 * two info objects. It builds the command sent to a target from whichever info object matches the
 * latest critical roll. Awake looks up each info object by path if none is assigned.
 */
using UnityEngine;

public abstract class CBaseAttack : CActorComponent
{
	protected EAttackStates m_attackState;
	public GameObject m_normalAttackInfo;
	public GameObject m_criticalHitInfo;
	public float m_range;
	public float m_attackRate = 1.2f;
	public float m_criticalRate;
	protected bool m_criticalHit;
	protected Transform m_target;

	void Awake()
	{
		if (!m_normalAttackInfo)
		{
			// The path form of GameObject.Find looks for a child named "Attack Info" under an
			// object with this object's name.
			m_normalAttackInfo = GameObject.Find(name + "/Attack Info");
		}

		if (!m_criticalHitInfo)
		{
			m_criticalHitInfo = GameObject.Find (name + "/CriticalAttackInfo");
		}
	}

	public virtual bool IsAttacking()
	{
		return m_attackState == EAttackStates.ON_COURSE || m_attackState == EAttackStates.LAST_LOOP;
	}

	public abstract void Begin();

	public abstract void End();

	public virtual void Interrupt()
	{

	}

	protected CBaseCmd GetCommand(CActor source)
	{
		// m_criticalHit is set at deploy time, so every command built during one deploy follows
		// the same roll.
		if (m_criticalHit)
		{
			return GetCommand(source, m_criticalHitInfo);
		}

		return GetCommand(source, m_normalAttackInfo);
	}

	protected CBaseCmd GetCommand(CActor source, GameObject info)
	{
		CBaseCmdUnity c = info.GetComponent<CBaseCmdUnity>();
		CBaseCmd command = c.GetCommand(source);
		// Origin is the source's position when the command is built, not when it takes effect.
		command.Origin = source.transform.position;
		return command;
	}

	public void AffectAttackSpeed(float delta)
	{
		// m_attackRate is the number of seconds between attack starts, so a positive delta slows
		// attacks down; 1.2 plus -0.2 gives one attack per second.
		m_attackRate += delta;
	}

	public bool IsCritical()
	{
		return m_criticalHit;
	}
}
