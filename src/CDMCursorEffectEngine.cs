/*
 * Plays local-only cursor feedback for clicks and for casts, and keeps the OnCast effect handle so
 * that EndCast or CancelCast can stop it.
 */
using UnityEngine;

[CEffectSlot("OnCastCancel")]
[CEffectSlot("OnClick")]
[CEffectSlot("OnCast")]
public class CDMCursorEffectEngine : CBaseEffectEngine
{
	CFxOffset m_castFX = null;

	public void OnClick()
	{
		CFxManager.GetInstance().PlayLink(this, "OnClick", EFxControl.LocalOnly);
	}

	public void EndCast()
	{
		if (m_castFX != null)
			m_castFX.Stop();
	}

	public void CancelCast()
	{
		if (m_castFX != null)
			m_castFX.Stop();

		CFxManager.GetInstance().PlayLink(this, "OnCastCancel", EFxControl.LocalOnly);
	}

	public void StartCast()
	{
		OnClick ();

		m_castFX = CFxManager.GetInstance().PlayLink(this, "OnCast", EFxControl.LocalOnly);
	}
}
