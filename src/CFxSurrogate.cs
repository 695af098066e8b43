using UnityEngine;

/// <summary>
/// パーティクルを複製する
/// </summary>
public class CFxSurrogate : CCriticalComponent
{
	//初期化したかどうか
	private bool m_init = false;
	//エフェクト
	public CFxOffset m_pack = null;

	/// <summary>
	/// Update
	/// </summary>
	public void Update()
	{
		// Only the owner checks lifetime and destroys the surrogate; copies on other machines
		// follow it.
		if(!CNetwork.IsMine(this))
		{
			return;
		}
		//初期化してない時は実行しない
		if(!m_init)
		{
			return;
		}
		//エフェクトが死んでたら自分も死ぬ
		if(m_pack == null || !m_pack.isPlaying())
		{
			CNetwork.Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// パックを生成（ゲームオブジェクト指定）
	/// </summary>
	/// <param name="p_effectName"></param>
	/// <param name="p_target"></param>
	/// <returns></returns>
	public CFxOffset SetEffect(string p_effectName, GameObject p_target)
	{
		//ネットワーク上に複製する
		CNetwork.Call("_SetEffectGO", this, RPCMode.OthersBuffered, p_effectName, p_target);
		//自分の上にも複製する
		_SetEffectGO(p_effectName, p_target);
		// Returns the local pack, which may be null if the effect could not be played.
		return m_pack;
	}

	/// <summary>
	///パックを生成（頂点移動）
	/// </summary>
	/// <param name="p_effectName"></param>
	/// <param name="p_pos"></param>
	/// <returns></returns>
	public CFxOffset SetEffect(string p_effectName, Vector3 p_pos)
	{
		//ネットワーク上に複製する
		CNetwork.Call("_SetEffectPos", this, RPCMode.OthersBuffered, p_effectName, p_pos);
		//自分の上にも複製する
		_SetEffectPos(p_effectName, p_pos);
		return m_pack;
	}

	/// <summary>
	/// パックを生成（位置追跡）
	/// </summary>
	public CFxOffset SetEffect(string slot, CBaseEffectEngine engine)
	{
		CNetwork.Call("_SetEffectLink", this, RPCMode.OthersBuffered, slot, engine);
		_SetEffectLink(slot, engine);
		return m_pack;
	}

	/// <summary>
	/// パックを生成（位置追跡）
	/// </summary>
	[CriticalRPC]
	protected void _SetEffectLink(string slot, CBaseEffectEngine engine)
	{
		m_init = true;
		// LocalOnly keeps the play local, since each machine runs this RPC itself.
		m_pack = CFxManager.GetInstance().PlayLink(engine, slot, EFxControl.LocalOnly);
		// メモリリーク対策
		if ( m_pack != null && CNetwork.IsMine(this) )
		{
			// Only the owner links the pack back, so stopping or disabling the pack also ends the
			// networked copy.
			m_pack.SetSurrogate(this);
		}
	}

	/// <summary>
	/// パックを生成（ゲームオブジェクト指定）
	/// </summary>
	/// <param name="p_effectName"></param>
	/// <param name="p_target"></param>
	/// <returns></returns>
	[CriticalRPC]
	protected void _SetEffectGO(string p_effectName, GameObject p_target)
	{
		m_init = true;
		m_pack = CFxManager.StaticPlay(p_effectName, p_target, EFxControl.LocalOnly);
		// メモリリーク対策
		if ( m_pack != null && CNetwork.IsMine(this) )
		{
			m_pack.SetSurrogate(this);
		}
	}

	/// <summary>
	/// パックを生成（頂点移動）
	/// </summary>
	/// <param name="p_effectName"></param>
	/// <param name="p_pos"></param>
	/// <returns></returns>
	[CriticalRPC]
	protected void _SetEffectPos(string p_effectName, Vector3 p_pos)
	{
		m_init = true;
		m_pack = CFxManager.StaticPlay(p_effectName, p_pos, EFxControl.LocalOnly);
		// メモリリーク対策
		if ( m_pack != null && CNetwork.IsMine(this) )
		{
			m_pack.SetSurrogate(this);
		}
	}

	/// <summary>
	/// 停止
	/// </summary>
	public void Stop()
	{
		// Sent to other machines only; the local pack is stopped by CFxOffset itself.
		CNetwork.Call("_Stop", this, RPCMode.OthersBuffered);
	}

	/// <summary>
	/// 強度を同じに
	/// </summary>
	/// <param name="p_intensity"></param>
	public void SetIntensity(float p_intensity)
	{
		CNetwork.Call("_SetIntensity", this, RPCMode.OthersBuffered, p_intensity);
	}

	/// <summary>
	/// フェードアウト
	/// </summary>
	/// <param name="p_time"></param>
	public void FadeOut(float p_time)
	{
		CNetwork.Call("_FadeOut", this, RPCMode.OthersBuffered, p_time);
	}

	/// <summary>
	/// 時間を空けて消える
	/// </summary>
	/// <param name="p_time"></param>
	/// <param name="p_intensity"></param>
	public void Fade(float p_time, float p_intensity)
	{
		CNetwork.Call("_Fade", this, RPCMode.OthersBuffered, p_time, p_intensity);
	}

	/// <summary>
	/// 停止
	/// </summary>
	[CriticalRPC]
	protected void _Stop()
	{
		// m_pack may be null when the effect could not be played on this machine.
		if(m_pack != null)
		{
			m_pack.Stop();
		}
	}

	/// <summary>
	/// 強度を同じに
	/// </summary>
	/// <param name="p_intensity"></param>
	[CriticalRPC]
	protected void _SetIntensity(float p_intensity)
	{
		if(m_pack != null)
		{
			m_pack.SetIntensity(p_intensity);
		}
	}

	/// <summary>
	/// フェードアウト
	/// </summary>
	/// <param name="p_time"></param>
	[CriticalRPC]
	protected void _FadeOut(float p_time)
	{
		if(m_pack != null)
		{
			m_pack.FadeOut(p_time);
		}
	}

	/// <summary>
	/// 時間を空けて消える
	/// </summary>
	/// <param name="p_time"></param>
	/// <param name="p_intensity"></param>
	[CriticalRPC]
	protected void _Fade(float p_time, float p_intensity)
	{
		if(m_pack != null)
		{
			m_pack.Fade(p_time, p_intensity);
		}
	}
}
