using UnityEngine;

[CEffectSlot("OnSawIdle")]
public class CSawEffectEngine : CBaseEffectEngine
{
	/// <summary>
	/// Delay before the idle loop starts after the blade lowers.
	/// </summary>
	float m_timeToStartDownFx = 0.5f;

	CFxOffset m_wallLoop;
	public override void Awake()
	{
		base.Awake();

		Actor.RegisterCallback(EEvents.SAW_UP, new DActorSystemEvent((id, data) =>
			{
				if (m_wallLoop != null)
				{
					m_wallLoop.Stop();
					m_wallLoop = null;
				}
			}));

		Actor.RegisterCallback(EEvents.SAW_DOWN, new DActorSystemEvent((id, data) =>
		{
			// Guards against stacking loops on repeated SAW_DOWN; a SAW_UP during the delay does
			// not cancel the pending start.
			if (m_wallLoop == null)
			{
				CallAsync(m_timeToStartDownFx, () =>
					{
						m_wallLoop = CFxManager.GetInstance().PlayLink(this, "OnSawIdle", EFxControl.NetworkedWithControlBuffered);
					});
			}
		}));
	}
}
