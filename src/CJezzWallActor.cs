/*
 * Makes a wall actor lose life steadily so that it runs out after about m_duration seconds, and
 * changes its look at configured life thresholds. On the owning peer, Update accumulates
 * fractional damage and applies it in whole points. Each life stage fires once, when life drops
 * below its percentage, and its view change goes to all peers as a buffered RPC. A hit from a
 * non-bot hero flags the wall as a bot target for six seconds.
 */
using UnityEngine;

[System.Serializable]
public class CJezzWallLifeStage
{
	public float m_lifePercent;
	public Renderer m_renderer;
	public bool m_toggleRenderer;
	public Texture m_newTexture;
	public bool m_specialFx;
	/// <summary>
	/// Set on the owner when the stage is first applied, so the stage is never sent again.
	/// </summary>
	[HideInInspector]
	public bool m_done;
}

public class CJezzWallActor : CActor
{
	private const float s_targetTime = 6.0f;

	public CActivateInteraction m_interaction;
	public float m_duration;
	public CJezzWallLifeStage[] m_lifeStagesInfo;
	
	private float m_botTargetClock;
	private float m_damageCount;
	private CGPLife m_life;
	private bool m_botTarget;

	private float m_damagePerSecond = 1.0f;
	
    private void Start()
    {
        CallAsync(0.1f, () =>
            {
                if (m_interaction)
                {
                    m_interaction.Activate();
                }});

        //Calculate damage per second
        m_damagePerSecond = GetComponent<CGPLife>().GetMaxLife() / m_duration;

		m_life = GetComponent<CGPLife>();
    }

    private void Update()
    {
        if(m_botTargetClock >0.0f)
        {
            m_botTargetClock -= Time.deltaTime;
            if (m_botTargetClock <= 0.0f)
                m_botTarget = false;
        }

		// Damage and stage changes are driven by the wall's owner (or by the single local game).
		if (!CNetwork.IsMine(this))
			return;

		m_damageCount += m_damagePerSecond*Time.deltaTime;
		// Example: at 4 per second and 60 frames per second each frame adds about 0.067, so after
		// 16 frames the total passes 1, one point is applied and the remainder is kept.
		if (m_damageCount > 1.0f)
		{
			int count = Mathf.FloorToInt(m_damageCount);
			m_damageCount -= count;
			m_life.TakeDamage(count, true);
		}

		float currPerc = m_life.GetLifePercent();
		for (int i = 0; i < m_lifeStagesInfo.Length; i++)
		{
			CJezzWallLifeStage si = m_lifeStagesInfo[i];
			// Several stages can fire in the same frame if life drops past more than one threshold
			// at once.
			if (currPerc >= si.m_lifePercent || si.m_done)
				continue;
			si.m_done = true;
			ChangeViewByStage(i);
		}
    }

	private void ChangeViewByStage(int stageIndex)
	{
		CNetwork.Call("RPCChangeViewByStage", this, RPCMode.AllBuffered, stageIndex);
	}

	[CriticalRPC]
	protected void RPCChangeViewByStage(int stageIndex)
	{
		CJezzWallLifeStage si = m_lifeStagesInfo[stageIndex];
		if (si.m_renderer == null)
		{
			Debug.Log("Missing renderer in wall stages (" + this.gameObject.name + ")");
			return;
		}
		if (si.m_toggleRenderer)
		{
			// The toggle flips the current state, so two stages on the same renderer hide it and
			// then show it again.
			bool e=si.m_renderer.enabled;
			si.m_renderer.enabled = !e;
		}
		if (si.m_newTexture != null)
		{
			si.m_renderer.material.mainTexture = si.m_newTexture;
		}
		if (si.m_specialFx)
		{
			TriggerEvent(EEvents.WALL_TIER_CHANGED);
		}
	}

    public override bool TakeHit(EHitIntensity p_hit)
    {
        CBaseCmd cmd = GetCurrentCmd();
        if(cmd != null)
        {
            CActor actor = cmd.Source;
            if(actor != null && actor is CHeroActor && !CGameplayUtilities.IsBot((CHeroActor)actor))
            {
                // Each hit from a non-bot hero restarts the six-second clock, and Update clears
                // the flag when the clock runs out.
                m_botTargetClock = s_targetTime;
                m_botTarget = true;
            }
        }

        return base.TakeHit(p_hit);
    }

	public bool BotTarget
	{
		get{return m_botTarget;}
	}
}
