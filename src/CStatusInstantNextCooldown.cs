/*
 * Cuts the actor's cooldowns by 90% until a cooldown refresh event ends the effect; if a cooldown
 * was already running on entry, one extra refresh is counted before removal.
 */
using UnityEngine;

public class CStatusInstantNextCooldown : CBaseStatus
{
	int m_internalCount;
	bool m_wasOnCooldown;
	public CStatusInstantNextCooldown(CActor actor) : base(actor, false, true) {}

	public override void OnEnterFocus()
	{
		m_actor.ChangeCooldownByPerc(-0.9f);
		
		if (m_actor.IsOnCooldown())
			m_wasOnCooldown = true;
		
		m_actor.RegisterCallback(EEvents.BRAIN_TOOL_COOLDOWN_REFRESH, Finish);
	}
	
	public override void OnExitFocus()
	{
		m_actor.ChangeCooldownByPerc(0.9f);
		
		m_actor.RemoveEventCallback(EEvents.BRAIN_TOOL_COOLDOWN_REFRESH, Finish);
	}
	
	void Finish(EEvents id, object data)
	{
		// With no cooldown running at entry the first refresh removes the status; otherwise the
		// first refresh, from the cooldown already running, is skipped and the second removes it.
		if (!m_wasOnCooldown || m_internalCount > 0)
		{
			m_actor.RemoveStatus<CStatusInstantNextCooldown>();	
		}
		else
		{
			m_internalCount++;	
		}
	}

	public override float GetPriority()
	{
		return 1;
	}
}
