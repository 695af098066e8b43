/*
 * Powers a deflective shield on deploy and turns it off on end or interrupt. Use also requires the
 * rules to allow CAST and the mind flayer's cooldown to be clear.
 */
using UnityEngine;

public class CSkillMindFlayerShield : CCooldownSkill2
{
	public CMindFlayerDeflectiveShieldActor m_shield;

	public int m_shieldAfterDeployEndFrame = 5;

	public override void Start()
	{
		Reset();
		base.Start();
	}

	protected override void OnDeploy()
	{
		base.OnDeploy();
		m_shield.TogglePower(true);
		// Releases m_semaphore after a delay of m_shieldAfterDeployEndFrame (default 5), while the
		// shield stays on until end or interrupt.
		CallAsync(m_shieldAfterDeployEndFrame, delegate
		{
			m_semaphore.Unlock();
		});
	}

	protected override void OnEnd()
	{
		base.OnEnd();
		m_shield.TogglePower(false);
	}

	protected override void OnInterrupt()
	{
		base.OnInterrupt();
		m_shield.TogglePower(false);
	}

	public override bool CanUse()
	{
		if (!Actor.CanAnd(ERules.CAST))
		{
			return false;
		}
		if (((CMindFlayerActor)Actor).MindFlayerIsOnCooldown())
		{
			return false;
		}
		return base.CanUse();
	}
}
