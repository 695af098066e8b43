/*
 * Wraps a child group of effects, driven through its CFxOffset, as a single effect. Baking zeroes
 * the group's local placement, finds or adds the CFxOffset, initializes it, registers this object
 * as its manager, caches its total time and hides the group. Play shows the group and plays the
 * pack, stop stops the pack and hides the group, and intensity is forwarded to the pack. When the
 * pack hands itself back through Reclaim, this effect stops.
 */
using UnityEngine;

public class CGroupFx : CFxInstance, IFxPackManager
{
    public GameObject m_effectGroup;
    [HideInInspector]
    public CFxOffset m_packInstance;
    private float m_totalTime = 1;

    /// <summary>
    /// Inicialização
    /// </summary>
    protected override void SpecificBaking()
    {
        // Returning early when a pack instance already exists keeps a repeated bake from redoing
        // the setup.
        if (m_packInstance != null)
        {
            return;
        }

        if (m_effectGroup == null)
        {
            Debug.Log("CGroupFx doesn't have a EffectGroup attached (" + CUnityUtils.GetFullGameObjectName(this.gameObject) + ")");
            return;
        }

        m_effectGroup.transform.localPosition = Vector3.zero;
        m_effectGroup.transform.localRotation = Quaternion.identity;
        

        m_packInstance = m_effectGroup.GetComponent<CFxOffset>();
        if (m_packInstance == null)
        {
            m_packInstance = m_effectGroup.AddComponent<CFxOffset>();
        }

        m_packInstance.Init();
        m_packInstance.SetManager(this);

        // Total time is read once here; later changes to the pack are not reflected.
        m_totalTime = m_packInstance.GetTotalTime();

        m_effectGroup.active = false;
    }

    #region IFxPackManager implementation

    public void Reclaim(CFxOffset p_pack)
    {
        // The pack handing itself back ends this wrapper effect.
        Stop();
    }

    #endregion

    protected override float SpecificGetTotalTime()
    {
        // Without a pack, for example when no group is attached, the total time is 0.
        if (m_packInstance == null)
        {
            Debug.Log("PackInstance == null");
            return 0;
        }

        return m_totalTime;
    }

	protected override void SpecificPlay(float p_intensity)
    {
        m_effectGroup.active = true;
		m_packInstance.Play(p_intensity);
    }

    protected override void SpecificStop()
    {
        if (m_packInstance != null)
        {
            m_packInstance.Stop();
        }

        if (m_effectGroup != null)
        {
            m_effectGroup.active = false;
        }
    }
	
	protected override void SpecificSetIntensity(float p_intensity)
	{
        m_packInstance.SetIntensity(p_intensity);
	}

    protected override int SpecificGetResourceID()
    {
        return m_effectGroup.GetInstanceID();
    }
}
