/*
 * Groups every CFxInstance on this GameObject into one pack that is played, faded, re-intensified
 * and stopped as a unit. Init collects the instances once, and Play starts a coroutine that
 * spreads the starts over three frames, each going through the instance's regulator when it has
 * one. When nothing plays any more, ReportStopped hands the pack back to its IFxPackManager
 * through Reclaim. An optional CFxSurrogate mirrors the fade, intensity and stop calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// リンク
/// フックを行なう場所
/// </summary>
public class CFxOffset : CCriticalComponent
{
	/// <summary>
	/// 親が消えた時にエフェクトも停止するかどうか
	/// </summary>
	public bool m_stopOnParentDestroy = false;
	/// <summary>
	/// どのロケータにつけるか(ロケータが見つからなかった時自信につける)
	/// </summary>
	public string m_locatorName;
	/// <summary>
	/// エフェクトの中間地点(自信の中心点から)
	/// </summary>
	public Vector3 m_offset = Vector3.zero;
	/// <summary>
	/// エフェクトの方向(プレハブ依存)
	/// </summary>
	public Vector3 m_rotation = Vector3.zero;
	/// <summary>
	/// オフセットをローカル空間にするかどうか
	/// </summary>
	public bool m_localOffset = false;
	/// <summary>
	/// 敵ワースエフェクトの対象判定用
	/// </summary>
	[HideInInspector]
	public GameObject m_linkTarget = null;

	protected IFxPackManager m_manager;
	/// <summary>
	/// Sum of m_chance over instances with m_groupRandom; zero means there is no weighted group, so
	/// DelayedPlay skips drawing a random value.
	/// </summary>
	protected float m_aggregateWeight = 0.0f;
	/// <summary>
	/// Set by DelayedPlay; OnDisable only reparents the pack when it is true.
	/// </summary>
	private bool m_playTag = false;
	[HideInInspector]
	public List<CFxInstance> m_components = new List<CFxInstance>();
	protected float m_totalTime = 0.0f;
	/// <summary>
	/// True from the start of DelayedPlay until its loop ends or Stop runs, so isPlaying reports
	/// true before any instance has started.
	/// </summary>
	private bool m_delayedIsPlaying = false;
	private CFxSurrogate m_surrogate = null;
	[HideInInspector]
	public CBaseEffectEngine m_effectEngine = null;
	private bool m_initialized = false; //一回のみ実行するためのタグ
	
    // Use this for initialization
    protected void Awake()
    {
		Init();
	}

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init()
	{
		// Init is public and also run by Awake; the flag makes later calls no-ops so instances and
		// weights are not added twice.
		if(m_initialized)
		{
			return;
		}
		m_initialized = true;

		var fxes = gameObject.GetComponents<CFxInstance>();
		foreach(var fx in fxes)
		{
			if(fx == null)
			{
				continue;
			}
			fx.SetParentPack(this);
			fx.Bake();
			m_components.Add(fx);
			if(fx.m_groupRandom)
			{
				m_aggregateWeight += fx.m_chance;
			}
			
			m_totalTime = Mathf.Max(m_totalTime, fx.GetTotalTime());
		}
	}

	/// <summary>
	/// 全体時間
	/// </summary>
	/// <returns></returns>
	public float GetTotalTime()
	{
		return m_totalTime;
	}

	/// <summary>
	/// フェードアウト
	/// </summary>
	/// <param name="p_time"></param>
	public void FadeOut(float p_time)
	{
		if(m_surrogate != null)
		{
			m_surrogate.FadeOut(p_time);
		}
		foreach(var fx in m_components)
		{
			fx.FadeOut(p_time);
		}
	}

	/// <summary>
	/// 強度が変化しながら消える
	/// </summary>
	/// <param name="p_time"></param>
	/// <param name="p_intensity"></param>
	public void Fade(float p_time, float p_intensity)
	{
		if(m_surrogate != null)
		{
			m_surrogate.Fade(p_time, p_intensity);
		}
		foreach(var fx in m_components)
		{
			fx.Fade(p_time, p_intensity);
		}
	}

	/// <summary>
	/// 強度をそろえる
	/// </summary>
	/// <param name="p_intensity"></param>
	public void SetIntensity(float p_intensity)
	{
		if(m_surrogate != null)
		{
			m_surrogate.SetIntensity(p_intensity);
		}
		foreach(var fx in m_components)
		{
			fx.SetIntensity(p_intensity);
		}
	}

	/// <summary>
	/// 再生
	/// </summary>
	public void Play()
	{
		Play(1.0f);
	}

	/// <summary>
	/// 再生(強度指定)
	/// </summary>
	/// <param name="p_intensity"></param>
	public void Play(float p_intensity)
	{
		StartCoroutine("DelayedPlay", p_intensity);
	}

	/// <summary>
	/// 再生
	/// </summary>
	/// <returns></returns>
	private IEnumerator DelayedPlay(float p_intensity)
	{
		float random = -1;

		m_playTag = true;
		m_delayedIsPlaying = true;

		//ランダムのとき、
		if(m_aggregateWeight != 0.0f)
		{
			// A draw between 0 and m_aggregateWeight; otherwise random stays -1, so no
			// group-random instance plays.
			random = UnityEngine.Random.value * m_aggregateWeight;
		}

		//重すぎるので数フレームに分けて処理
		int max = m_components.Count;
		// Three batches of max / 3 + 1 cover all instances: 7 instances give 3 per frame, indices
		// 0-2, 3-5, then 6; with none, every batch breaks at once.
		int playPerFrame = max / 3 + 1;
		for(int frame = 0; frame < 3; ++frame)
		{
			yield return null;
			for(int i = 0; i < playPerFrame; ++i)
			{
				int index = frame * playPerFrame + i;
				if(index >= max)
				{
					break;
				}
				CFxInstance fx = m_components[index];

				//ランダム処理
				if(fx.m_groupRandom)
				{
					if(random > 0.0f)
					{
						// Weighted pick: weights 0.2, 0.5, 0.3 with random 0.6 leave 0.4, then
						// -0.1, so the second plays and later members are skipped because random
						// is no longer positive.
						random -= fx.m_chance;
						if(random <= 0.0f)
						{
							//regulatorチェック
							TryPlay(fx, p_intensity);
						}
					}
				}
				else
				{
					// Independent roll per instance; Approximately makes a chance of 1.0 always
					// play without drawing a random value.
					if(Mathf.Approximately(fx.m_chance, 1.0f) || UnityEngine.Random.value < fx.m_chance)
					{
						//regulatorチェック
						TryPlay(fx, p_intensity);
					}
				}
			}
		}

		// Clear the flag before reporting, otherwise isPlaying would still return true and a pack
		// that started nothing would not be reclaimed.
		m_delayedIsPlaying = false;
		//何も再生されていなければここで返却
		ReportStopped(null);

		yield break;
	}

	/// <summary>
	/// regulatorを通して再生
	/// </summary>
	private void TryPlay(CFxInstance p_fx, float p_intensity)
	{
		IRegulator regulator = p_fx.GetRegulator();
		if(regulator == null)
		{
			p_fx.Play(p_intensity);
		}
		else
		{
			regulator.Play(p_fx, p_fx.gameObject, p_intensity);
		}
	}

	/// <summary>
	/// 再生中かどうか
	/// </summary>
	/// <returns></returns>
	public bool isPlaying()
	{
		//遅延処理中は
		if(m_delayedIsPlaying)
		{
			return true;
		}

		int count = m_components.Count;
		for(int i = 0; i < count; ++i)
		{
			if(m_components[i].isPlaying())
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 停止
	/// </summary>
	public void Stop()
	{
		//遅延処理をすててしまう
		StopCoroutine("DelayedPlay");
		// If the coroutine was cut off mid-way, clear its flag and report so the pack can still be
		// reclaimed.
		if(m_delayedIsPlaying)
		{
			m_delayedIsPlaying = false;
			//まだ何も再生されていなければここで返却
			ReportStopped(null);
		}

		//サロゲートがあったら殺す
		if(m_surrogate != null)
		{
			m_surrogate.Stop();
			m_surrogate = null;
		}

		int count = m_components.Count;
		for(int i = 0; i < count; ++i)
		{
			m_components[i].Stop();
		}

	}

	/// <summary>
	/// 所有者を指定
	/// </summary>
	/// <param name="p_manager"></param>
	public void SetManager(IFxPackManager p_manager)
	{
		m_manager = p_manager;
	}

	public IFxPackManager GetManager()
	{
		return m_manager;
	}

	/// <summary>
	/// パーティクルが終了したことを報告
	/// </summary>
	/// <param name="p_instance"></param>
	public void ReportStopped(CFxInstance p_instance)
	{
		// Reclaims only when isPlaying is false, so callers can report without knowing whether
		// other instances still run; with no manager nothing happens.
		if(!isPlaying() && m_manager != null)
		{
			m_manager.Reclaim(this);
		}
	}

	/// <summary>
	/// サロゲートを設定
	/// </summary>
	/// <param name="p_surrogate"></param>
	public void SetSurrogate(CFxSurrogate p_surrogate)
	{
		m_surrogate = p_surrogate;
	}

	/// <summary>
	/// OnDisable
	/// </summary>
	protected void OnDisable()
	{
		if(isPlaying())
		{
			Stop();
		}
		if(m_surrogate != null)
		{
			if(CNetwork.IsMine(m_surrogate))
			{
				CNetwork.Destroy(m_surrogate.gameObject);
				m_surrogate = null;
			}
		}

		//子供が呼ばれなかった場合強制的にリソース開放
		if(m_manager != null && m_playTag)
		{
			// grid, pieceが貼り付けの親だったら貼り付けを解除
			if(m_manager is CGroupFx)
			{
				// Move the pack under its owner's transform, detaching it from whatever target it
				// was attached to.
				transform.parent = (m_manager as CGroupFx).transform;
			}
			else if(m_manager is CFxPackPool && CFxManager.GetInstance() != null)
			{
				transform.parent = CFxManager.GetInstance().transform;
			}
		}
	}
}
