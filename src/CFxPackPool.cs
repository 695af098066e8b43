/*
 * Pools instances of one effect prefab, each with a CFxOffset whose manager is this pool. The
 * Spawn overloads pop a pooled pack or instantiate a new one, place it at a position, under a
 * target or locator, or by a CFxLink's offset and parenting style, and leave only its root active.
 * Reclaim pushes a stopped pack back later through CFxManager, reparented and deactivated; Destroy
 * stops and destroys every pooled pack.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
///  再生したパーティクルを管理するためのデータ構造
/// </summary>
public class CFxPackPool : IFxPackManager 
{
	//プレハブへのリンク
	private GameObject m_prefab;
	/// <summary>
	/// The prefab's own CFxOffset, read for offset and locator settings; null when the prefab has
	/// none, which skips those adjustments.
	/// </summary>
	private CFxOffset m_prefabOffset;
	//再生バッファ
	private Stack		m_pool;

	/// <summary>
	/// プレハブを渡す
	/// </summary>
	/// <param name="p_prefab"></param>
	public CFxPackPool(GameObject p_prefab)
    {
		m_prefab = p_prefab;
		m_prefabOffset = m_prefab.GetComponent<CFxOffset>();

        const int initialCapacity = 5;
		m_pool = new Stack(initialCapacity);
	}
	/// <summary>
	/// パーティクル組み合わせリソースを新規作成
	/// </summary>
	/// <returns></returns>
	private CFxOffset CreateLiveInstance()
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(m_prefab, Vector3.zero, Quaternion.identity);
		CFxOffset pack = go.GetComponent<CFxOffset>();
		if(pack == null)
		{
			pack = go.AddComponent<CFxOffset>();
		}
		// Without this link, ReportStopped would never return the pack to this pool.
		pack.SetManager(this);
		return pack;
	}

	/// <summary>
	/// パーティクル組み合わせリソースの実体を取得
	/// </summary>
	/// <returns></returns>
	private CFxOffset GetFxInstance()
	{
		CFxOffset pack = null;
		if(m_pool.Count == 0)
		{
			pack = CreateLiveInstance();
		}
		else
		{
			// Reuse is last-in, first-out; packs enter the pool only through Reclaim's deferred
			// push.
			pack = (CFxOffset)m_pool.Pop();
		}
		return pack;
	}

	/// <summary>
	/// 生成
	/// </summary>
	/// <param name="p_position"></param>
	/// <returns></returns>
	public CFxOffset Spawn(Vector3 p_position)
	{
		if(m_prefabOffset != null)
		{
			if(m_prefabOffset.m_localOffset)
			{
				// Local offsets are turned by the prefab's rotation: offset (0,1,0) with the
				// prefab rotated 90 degrees about Z adds (-1,0,0).
				p_position += m_prefab.transform.rotation * m_prefabOffset.m_offset;
			}
			else
			{
				p_position += m_prefabOffset.m_offset;
			}
		}
		CFxOffset pack = GetFxInstance();
		pack.transform.parent = null;
		pack.transform.localScale = Vector3.one;
		pack.transform.position = p_position;
		// Deactivates the whole hierarchy, then reactivates only the root.
		pack.gameObject.SetActiveRecursively(false);
		pack.gameObject.active = true;

		return pack;
	}
	
	/// <summary>
	/// 生成（オブジェクト指定）
	/// </summary>
	/// <param name="p_target"></param>
	/// <returns></returns>
	public CFxOffset Spawn(GameObject p_target)
	{
		CFxOffset pack = GetFxInstance();
		CBaseEffectEngine engine = p_target.GetComponent<CBaseEffectEngine>();
		Transform parent = p_target.transform;

		//ロケータが見つかるか
		if(engine != null && m_prefabOffset != null && m_prefabOffset.m_locatorName.Length > 0)
		{
			GameObject locator = engine.GetFxLocator(m_prefabOffset.m_locatorName);
			if(locator != null)
			{
				parent = locator.transform;
			}
		}
		
		pack.transform.parent = parent;
		pack.transform.localPosition = Vector3.zero;
		pack.transform.localRotation = Quaternion.identity;
		if(engine)
		{
			engine.AddEffect(pack);
		}
		pack.gameObject.SetActiveRecursively(false);
		pack.gameObject.active = true;

		return pack;
	}

	/// <summary>
	/// 生成（オブジェクト指定）
	/// </summary>
	/// <param name="p_target"></param>
	/// <returns></returns>
	public CFxOffset Spawn(CFxLink link, GameObject p_target, CBaseEffectEngine engine)
	{
		if(p_target == null)
		{
			// With no target the engine's object is used, so engine must then be non-null.
			p_target = engine.gameObject;
		}

		CFxOffset pack = GetFxInstance();

		//回転
		if(link.RotationStyle == EFxRotationStyle.FOLLOW_LOCAL)
		{
			// FOLLOW_LOCAL composes with the target's rotation; otherwise the link rotation is used in
			// world space.
			pack.transform.rotation = p_target.transform.rotation * link.GetRotation();
		}
		else
		{
			pack.transform.rotation = link.GetRotation();
		}

		//移動（一時）
		pack.transform.position = p_target.transform.TransformPoint(link.GetOffset());

		var keep = pack.gameObject.GetComponent<CKeepRelativePosition>();

		//拘束
		switch(link.ParetingStyle)
		{
		case EFxPareintingStyle.FREE:
			pack.transform.parent = null;
			if(keep != null)
			{
				UnityEngine.Object.Destroy(keep);
			}
			break;
		case EFxPareintingStyle.PARENT:
			// Any axis lock replaces real parenting with a CKeepRelativePosition follower; an
			// existing one is reused and re-initialised.
			if(link.LockX || link.LockY || link.LockZ)
			{
				pack.transform.parent = null;
				if(keep == null)
				{
					keep = pack.gameObject.AddComponent<CKeepRelativePosition>();
				}
				keep.Init(p_target.gameObject, link.GetOffset(), link.LockX, link.LockY, link.LockZ);
			}
			else
			{
				pack.transform.parent = p_target.transform;
				if(keep != null)
				{
					UnityEngine.Object.Destroy(keep);
				}
			}
			break;
		// Follows the target's position through CKeepRelativePosition instead of parenting.
		case EFxPareintingStyle.PARENT_NO_ROTATION:
			pack.transform.parent = null;
			if(keep == null)
			{
				keep = pack.gameObject.AddComponent<CKeepRelativePosition>();
			}
			keep.Init(p_target.gameObject, link.GetOffset());
			break;
		}
		
		//エフェクトとして登録
		if(engine)
		{
			engine.AddEffect(pack);
		}
		pack.gameObject.SetActiveRecursively(false);
		pack.gameObject.active = true;

		pack.m_linkTarget = p_target;

		return pack;
	}
		
	/// <summary>
	/// 回収
	/// </summary>
	/// <param name="p_pack"></param>
	public void Reclaim(CFxOffset p_pack)
	{
		// The push is deferred through CFxManager.CallAsync with 10.0f; until it runs
		// GetFxInstance must instantiate new packs, and the callback skips a pack or manager
		// destroyed meanwhile.
		CFxManager.GetInstance().CallAsync(
			10.0f, 
			delegate() {
				if (p_pack != null && CFxManager.GetInstance() != null)
				{
					m_pool.Push(p_pack);
					p_pack.transform.parent = CFxManager.GetInstance().transform;
					p_pack.gameObject.SetActiveRecursively(false);
				}
				return;
			}
		);
	}

    /// <summary>
    /// pool数を返す
    /// </summary>
    /// <returns>pool内の数</returns>
	public int GetPoolSize()
    {
        return m_pool.Count;
    }


    /// <summary>
    /// 終了処理
    /// </summary>
    public void Destroy()
	{
		m_prefab = null;
		m_prefabOffset = null;

		if (m_pool == null)
		{
			return;
		}

		// Empties the pool, skipping null entries and packs whose object is gone, and stops each
		// live pack before destroying it; packs outside the pool are left alone.
		while( 0 < m_pool.Count )
		{
			CFxOffset offset;
			offset = m_pool.Pop() as CFxOffset;
			
			// 雑にnullを指定した時のため
			if( offset == null )
			{
				continue;
			}

			// もうなくなってたら先にいく
			if( offset.gameObject == null )
			{
				continue;
			}

			// 再生を止めて
			offset.Stop();

			// 消す
			GameObject.Destroy( offset.gameObject );
		}
	}
}
