/*
 * Sets the target's resistance to light, medium and heavy hits in one step, giving each stored
 * value to the actor's hit-resistance object.
 */
using UnityEngine;

public class CChangeHitResistanceCmd : CBaseCmd
{
    /// <summary>
    /// These -1 initial values are always replaced by the constructor's arguments.
    /// </summary>
    public float m_lightRes = -1;
    public float m_mediumRes = -1;
    public float m_heavyRes = -1;

    public CChangeHitResistanceCmd(CActor source, float lightRes, float mediumRes, float heavyRes) : base(source)
    {
        m_lightRes = lightRes;
        m_mediumRes = mediumRes;
        m_heavyRes = heavyRes;
    }

    public override void Execute(CActor actor)
    {
        actor.m_hitResistance.ChangeResistance(EHitIntensity.LIGHT_HIT, m_lightRes);
        actor.m_hitResistance.ChangeResistance(EHitIntensity.MEDIUM_HIT, m_mediumRes);
        actor.m_hitResistance.ChangeResistance(EHitIntensity.HEAVY_HIT, m_heavyRes);
    }
}
