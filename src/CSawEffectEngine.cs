using UnityEngine;

[CEffectSlot("OnSawIdle")]
public class CSawEffectEngine : CBaseEffectEngine
{
	/// <summary>
	/// Delay before the idle loop starts after the blade lowers.
	/// </summary>
	float m_timeToStartDownFx = 0.5f;

	CFxOffset m_wallLoop;
	int m_downToken;
	public override void Awake()
	{
		base.Awake();

		Actor.RegisterCallback(EEvents.SAW_UP, new DActorSystemEvent((id, data) =>
			{
				m_downToken++;
				if (m_wallLoop != null)
				{
					m_wallLoop.Stop();
					m_wallLoop = null;
				}
			}));

		Actor.RegisterCallback(EEvents.SAW_DOWN, new DActorSystemEvent((id, data) =>
		{
			// Guards against stacking loops on repeated SAW_DOWN; a SAW_UP or a newer SAW_DOWN during
			// the delay cancels the pending start.
			if (m_wallLoop == null)
			{
				int token = ++m_downToken;
				CallAsync(m_timeToStartDownFx, () =>
					{
						if (token == m_downToken && m_wallLoop == null)
							m_wallLoop = CFxManager.GetInstance().PlayLink(this, "OnSawIdle", EFxControl.NetworkedWithControlBuffered);
					});
			}
		}));
	}
}
