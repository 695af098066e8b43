/*
 * End-screen frame that holds one player's statistics. On start it labels each statistic row with
 * its text code and shows 0% as the success rate. InnerUpdate is empty, so this class fills in no
 * statistic values.
 */
using UnityEngine;

public class CPlayerEndInfoFrame : CRelativeFrame
{
	public CHeroActor m_actor;
	public CSettingLabel m_damageDone;
	public CSettingLabel m_criticalsDone;
	public CSettingLabel m_damageTake;
	public CSettingLabel m_shieldBreaks;
	public CSettingLabel m_attacksHit;
	public CSettingLabel m_attacksFired;
	public CSettingLabel m_attacksSucessRate;
	public CRenderTarget m_renderTarget;
	public CLabel m_classLabel;
	public CLabel m_nameLabel;

	protected override void StartMe()
	{
		m_damageDone.m_name.TextCode = "damageDone<:";
		m_criticalsDone.m_name.TextCode = "criticalsDone<:";
		m_damageTake.m_name.TextCode = "damageTake<:";
		m_shieldBreaks.m_name.TextCode = "shieldBreaks<:";
		m_attacksHit.m_name.TextCode = "attacksHit<:";
		m_attacksFired.m_name.TextCode = "attacksFired<:";
		m_attacksSucessRate.m_name.TextCode = "attacksSucessRate<:";
		m_attacksSucessRate.m_value.TextCode = "<0%";
	}

	public override void InnerUpdate()
	{
	}
}
