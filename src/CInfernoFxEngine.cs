/*
 * Plays two linked summon effects for an inferno zone, chosen by the damage type of the
 * CInfernoActor on the same object, and stops both when the object is disabled. The type is read
 * only once, at Start, so SetDamageType must have run by then for the matching effects to appear.
 * Each damage type maps to a pair of effect slots declared in the class attributes.
 */
using UnityEngine;
using System.Collections.Generic;

[CEffectSlot("onSummonBlades2")]
[CEffectSlot("onSummonIce2")]
[CEffectSlot("onSummonFire2")]
[CEffectSlot("onSummonLighting2")]
[CEffectSlot("onSummonCurse2")]
[CEffectSlot("onSummonCurse")]
[CEffectSlot("onSummonBlades")]
[CEffectSlot("onSummonIce")]
[CEffectSlot("onSummonFire")]
[CEffectSlot("onSummonHoly")]
[CEffectSlot("onSummonHoly2")]
[CEffectSlot("onSummonLighting")]
public class CInfernoFxEngine : CBaseEffectEngine
{
    /// <summary>
    /// Maps each non-NORMAL type to its first slot. A type missing from either table makes the
    /// dictionary indexer in PlaySummonEvent throw KeyNotFoundException.
    /// </summary>
    private readonly Dictionary<EDamageType, string> FX_LINK_BY_TYPE = new Dictionary<EDamageType, string>
    {
        {EDamageType.FIRE, "onSummonFire"},
        {EDamageType.ICE, "onSummonIce"},
        {EDamageType.BLADES, "onSummonBlades"},
        {EDamageType.CURSE, "onSummonCurse"},
        {EDamageType.HOLY, "onSummonHoly"}, 
        {EDamageType.LIGHTNING, "onSummonLighting"}
    };

    private readonly Dictionary<EDamageType, string> FX_LINK2_BY_TYPE = new Dictionary<EDamageType, string>
    {
        {EDamageType.FIRE, "onSummonFire2"},
        {EDamageType.ICE, "onSummonIce2"},
        {EDamageType.BLADES, "onSummonBlades2"},
        {EDamageType.CURSE, "onSummonCurse2"},
        {EDamageType.HOLY, "onSummonHoly2"}, 
        {EDamageType.LIGHTNING, "onSummonLighting2"}
    };

    private CFxOffset m_fx, m_fx2;

    /// <summary>
    /// Stops both handles, so the summon effects do not keep running on a disabled zone.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        StopAndClear(ref m_fx);
        StopAndClear(ref m_fx2);
    }
    
    protected CInfernoActor m_infernoActor;
    public override void Start()
    {
        base.Start();
        // The actor must be on the same object, because PlaySummonEvent reads its type without a
        // null check.
        m_infernoActor = GetComponent<CInfernoActor>();
        PlaySummonEvent();
    }

    private void PlaySummonEvent()
    {
        // A zone whose type is NORMAL at Start plays no summon effects.
        if (m_infernoActor.DamagetType == EDamageType.NORMAL)
        {
            return;
        }
        m_fx = CFxManager.GetInstance().PlayLink(this, FX_LINK_BY_TYPE[m_infernoActor.DamagetType], EFxControl.NetworkedWithControl);
        m_fx2 = CFxManager.GetInstance().PlayLink(this, FX_LINK2_BY_TYPE[m_infernoActor.DamagetType], EFxControl.NetworkedWithControl);
    }
}
